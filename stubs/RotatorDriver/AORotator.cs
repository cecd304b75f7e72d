// Stand-in for the ASCOM driver of the AO unit's rotator (see README, stubs/RotatorDriver), a
// separate program in the real setup. It reaches the guider through the rotator pipe: each member
// sends an AORotatorMessage named after it and returns the answer, or throws the answer's error.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using ASCOM.Interface;
using CALDAFEN.Rotator;
using CALDAFEN.Utils;

namespace AORotatorDriver
{
    [ProgId("AO.Rotator")]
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
                client.SendMessage(Encoding.UTF8.GetString(xml.ToArray()));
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

        public void SetupDialog()
        {
        }

        public void Dispose()
        {
            if (client != null)
                client.Dispose();
            client = null;
        }
    }
}
