/*
 * Shows a borderless, topmost start-up image centred on the screen and closes it two seconds after
 * it first appears. The timer is created in the constructor but started only in OnShown, so the
 * delay counts from display rather than from construction. The tick stops the timer before
 * closing, so it fires once, and Dispose releases the timer with the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AOControl.Forms
{
    /// <summary>
    /// The start-up picture shown while the main window loads. Nothing else closes it, so it closes
    /// itself after a short time.
    /// </summary>
    public class SplashScreen : Form
    {
        private Timer timerClose;

        public SplashScreen()
        {
            Image image = global::AOControl.Properties.Resources.SteadyStar_AO_startup_screen;

            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.BackColor = Color.White;
            this.BackgroundImage = image;
            // The client area matches the image, so the whole picture shows without stretching or
            // margins.
            this.ClientSize = image.Size;
            this.Name = "SplashScreen";

            timerClose = new Timer();
            timerClose.Interval = 2000;
            timerClose.Tick += new EventHandler(timerClose_Tick);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            timerClose.Start();
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            timerClose.Stop();
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timerClose.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
