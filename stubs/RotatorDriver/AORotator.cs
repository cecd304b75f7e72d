// Stand-in for the ASCOM driver of the AO unit's rotator (see README, stubs/RotatorDriver), a
// separate program in the real setup. It reaches the guider through the rotator pipe: each member
// sends an AORotatorMessage named after it and returns the answer, or throws the answer's error.
// Its setup dialog reads and changes the rotator's settings the same way.
using System;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using ASCOM.Interface;
using CALDAFEN.Rotator;
using CALDAFEN.Utils;

namespace AORotatorDriver
{
    public class AORotator : IRotator
    {
        private PipeClient client;
        private readonly AutoResetEvent answered = new AutoResetEvent(false);
        private AORotatorMessage answer;

        private AORotatorMessage Ask(AORotatorMessage request)
        {
            if (client == null)
                throw new Exception("Rotator not connected");
            lock (answered)
            {
                MemoryStream xml = new MemoryStream();
                new XmlSerializer(typeof(AORotatorMessage)).Serialize(new StreamWriter(xml), request);
                answered.Reset();
                client.SendMessage(PipeSecureServer.GetStringFromMemoryStream(xml));
                if (!answered.WaitOne(5000))
                    throw new Exception("The AO unit's rotator does not answer");
                if (answer.RaiseException)
                    throw new Exception(answer.ExceptionText);
                return answer;
            }
        }

        private void Answered(string message)
        {
            answer = AORotatorServer.GetRotatorMessage(message);
            answered.Set();
        }

        /// <summary>Connecting opens the pipe and asks the guider to connect the AO unit's rotator.</summary>
        public bool Connected
        {
            get { return client != null; }
            set
            {
                if (value && client == null)
                {
                    client = new PipeClient();
                    client.PipeName = @"\\.\pipe\AORotatorNamedPipe";
                    client.MessageReceived += new PipeClient.MessageReceivedHandler(Answered);
                    try
                    {
                        try
                        {
                            client.Connect();
                        }
                        catch (TimeoutException)
                        {
                            throw new Exception("The AO unit's rotator cannot be reached: connect the AO unit first");
                        }
                        Ask(new AORotatorMessage("Connected", true));
                    }
                    catch
                    {
                        Dispose();
                        throw;
                    }
                }
                else if (!value)
                {
                    Dispose();
                }
            }
        }

        public float StepSize
        {
            get { return Ask(new AORotatorMessage("StepSize")).ParamOutFloat; }
        }

        public float Position
        {
            get { return Ask(new AORotatorMessage("Position")).ParamOutFloat; }
        }

        public float TargetPosition
        {
            get { return Ask(new AORotatorMessage("TargetPosition")).ParamOutFloat; }
        }

        public bool IsMoving
        {
            get { return Ask(new AORotatorMessage("IsMoving")).ParamOutBool; }
        }

        public void Move(float position)
        {
            Ask(new AORotatorMessage("Move", position));
        }

        public void MoveAbsolute(float position)
        {
            Ask(new AORotatorMessage("MoveAbsolute", position));
        }

        public void Halt()
        {
            Ask(new AORotatorMessage("Halt"));
        }

        /// <summary>
        /// A plain modal dialog with the rotator's settings as the guider reports them. OK sends
        /// each changed setting back; Cancel sends nothing.
        /// </summary>
        public void SetupDialog()
        {
            float maxAngle = Ask(new AORotatorMessage("MaxAngle")).ParamOutFloat;
            bool reverse = Ask(new AORotatorMessage("Reverse")).ParamOutBool;
            float zero = Ask(new AORotatorMessage("Zero")).ParamOutFloat;
            float speed = Ask(new AORotatorMessage("MotorSpeed")).ParamOutFloat;
            using (Form form = new Form())
            {
                form.Text = "AO Rotator Setup";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = form.MinimizeBox = false;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ClientSize = new Size(270, 170);
                NumericUpDown maxAngleBox = AddField(form, 0, "Maximum angle (º):", 0, 360, maxAngle);
                NumericUpDown zeroBox = AddField(form, 1, "Zero position (steps):", -100000, 100000, zero);
                NumericUpDown speedBox = AddField(form, 2, "Motor speed:", 1, 100, speed);
                CheckBox reverseBox = new CheckBox();
                reverseBox.Text = "Reverse";
                reverseBox.Checked = reverse;
                reverseBox.Location = new Point(12, 102);
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.Location = new Point(102, 135);
                Button cancel = new Button();
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.Location = new Point(183, 135);
                form.Controls.AddRange(new Control[] { reverseBox, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK)
                    return;
                if ((float)maxAngleBox.Value != maxAngle)
                    Ask(new AORotatorMessage("SetMaxAngle", (float)maxAngleBox.Value));
                if (reverseBox.Checked != reverse)
                    Ask(new AORotatorMessage("SetReverse", reverseBox.Checked));
                if ((float)zeroBox.Value != zero)
                    Ask(new AORotatorMessage("SetZero", (float)zeroBox.Value));
                if ((float)speedBox.Value != speed)
                    Ask(new AORotatorMessage("SetMotorSpeed", (float)speedBox.Value));
            }
        }

        private static NumericUpDown AddField(Form form, int row, string text, int minimum, int maximum, float value)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(12, 14 + row * 30);
            label.AutoSize = true;
            NumericUpDown box = new NumericUpDown();
            box.Minimum = minimum;
            box.Maximum = maximum;
            box.Value = (decimal)value;
            box.Location = new Point(168, 12 + row * 30);
            box.Width = 90;
            form.Controls.Add(label);
            form.Controls.Add(box);
            return box;
        }

        public void Dispose()
        {
            if (client != null)
                client.Dispose();
            client = null;
        }
    }
}
