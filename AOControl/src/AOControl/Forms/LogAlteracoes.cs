using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AOControl.Forms
{
    /// <summary>
    /// The change-log dialog: the plain text of the change log that ships beside the program.
    /// </summary>
    public class LogAlteracoes : Form
    {
        public LogAlteracoes()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ChangeLog.txt");

            TextBox text = new TextBox();
            text.Multiline = true;
            text.ReadOnly = true;
            text.ScrollBars = ScrollBars.Both;
            text.WordWrap = false;
            text.Font = new Font(FontFamily.GenericMonospace, 9);
            text.Dock = DockStyle.Fill;
            text.Name = "textBoxLog";
            // A missing file is said in the box rather than failing the dialog.
            text.Text = File.Exists(path) ? File.ReadAllText(path).Replace("\r\n", "\n").Replace("\n", Environment.NewLine) : "The change log was not found: " + path;
            text.Select(0, 0);

            this.Controls.Add(text);
            this.ClientSize = new Size(560, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "LogAlteracoes";
            this.Text = "Change log";
        }
    }
}
