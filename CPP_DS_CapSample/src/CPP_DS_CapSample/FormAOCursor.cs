/*
 * Turns clicks on a small tool window into calls on Module1 motor functions, each aimed at the gco
 * handle of a Tracking struct reached through a raw pointer given to the constructor. The hardware
 * handlers return early when that pointer is null, and nearly all of them also when its gco field
 * is zero. Bump and move buttons take their step from the bump size box, then call UpdateLabels to
 * read the counters back into labelX and labelY. The Mount panel's pad sends timed pulses through
 * Module1 when MountType is 0; for any other value it raises the MountBump event for a subscriber
 * to act on.
 */
using System;
using System.Windows.Forms;

namespace CPP_DS_CapSample
{
    public partial class FormAOCursor : Form
    {
        /// <summary>
        /// Subscribers receive the direction code the Mount pad uses (2 up, 3 down, 1 right, 4
        /// left) and the duration box value, truncated to a whole number before it becomes a float.
        /// </summary>
        public delegate void MountBumpDelegate(int bump, float duration);
        public event MountBumpDelegate MountBump;

        /// <summary>
        /// The form only reads through this pointer, so the struct it points to must stay alive and
        /// in place for as long as the form's handlers can run.
        /// </summary>
        private unsafe Tracking* tracking;

        // MountType: 0 = AO 
        //            1 = Mount
        public int MountType = 0;

        /// <summary>
        /// The form starts in AO mode; since MountType is a public field, a caller switches to the
        /// event path by setting it after construction.
        /// </summary>
        public unsafe FormAOCursor(Tracking* tr)
        {
            InitializeComponent();
            tracking = tr;
            MountType = 0;
        }

        protected void OnMountBump(int bump, float duration)
        {
            // Copying the event into a local before the null check means a subscriber removed
            // between the check and the call cannot cause a call on null.
            MountBumpDelegate handler = MountBump;
            if (handler != null)
                handler(bump, duration);
        }

        /// <summary>
        /// The four pad buttons call MotorBumpU with an (x, y) offset: up (0, size), down (0,
        /// -size), left (-size, 0), right (size, 0). With the default size of 2, a click on left
        /// sends (-2, 0).
        /// </summary>
        private unsafe void padTop_Click(object sender, EventArgs e)
        {
            if (tracking == null)
                return;
            if (tracking->gco == 0)
                return;

            Module1.MotorBumpU(tracking->gco, 0, (int)numericBumpSize.Value);
            UpdateLabels();
        }

        private unsafe void padBottom_Click(object sender, EventArgs e)
        {
            if (tracking == null)
                return;

            if (tracking->gco == 0)
                return;

            Module1.MotorBumpU(tracking->gco, 0, -(int)numericBumpSize.Value);
            UpdateLabels();
        }

        private unsafe void padLeft_Click(object sender, EventArgs e)
        {
            if (tracking == null)
                return;

            if (tracking->gco == 0)
                return;

            Module1.MotorBumpU(tracking->gco, -(int)numericBumpSize.Value, 0);
            UpdateLabels();
        }

        private unsafe void padRight_Click(object sender, EventArgs e)
        {
            if (tracking == null)
                return;

            if (tracking->gco == 0)
                return;

            Module1.MotorBumpU(tracking->gco, (int)numericBumpSize.Value, 0);
            UpdateLabels();
        }

        private unsafe void bt_moveUp_Click(object sender, EventArgs e)
        {
            if (tracking == null)
                return;

            if (tracking->gco == 0)
                return;

            // Unlike the pad, this passes one signed value to MotorMoveAbsoluteScan, which the
            // down button negates; Load hides both of these buttons.
            Module1.MotorMoveAbsoluteScan(tracking->gco, (int)numericBumpSize.Value);
            UpdateLabels();
        }

        private unsafe void bt_moveDown_Click(object sender, EventArgs e)
        {
            if (tracking == null)
                return;
            if (tracking->gco == 0)
                return;

            Module1.MotorMoveAbsoluteScan(tracking->gco, -(int)numericBumpSize.Value);
            UpdateLabels();
        }

        private unsafe void bt_level_Click(object sender, EventArgs e)
        {
            if (tracking == null)
                return;

            // Leveling is skipped whenever tracking's UWB field is non-zero, before gco is even
            // checked.
            if (tracking->UWB != 0)
                return;

            if (tracking->gco == 0)
                return;

            // A true result from MotorLevel means success, so only false shows the message; the
            // labels are refreshed either way.
            bool levelerr = Module1.MotorLevel(tracking->gco);
            if (!levelerr)
            {
                MessageBox.Show("AO unit was unable to level within 35 iterations. Check if the unit is not jammed.", "Error");
            }

            UpdateLabels();
        }

        private unsafe void softResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tracking == null)
                return;

            if (tracking->gco == 0)
                return;

            Module1.MotorResetSoft(tracking->gco, false);
        }

        private void hardResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Hard Reset menu item runs this same leveling handler with its UWB and gco
            // checks; MotorResetHard is reached only from Reset Motors.
            bt_level_Click(this, new EventArgs());
        }

        private void refreshValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateLabels();
        }

        private unsafe void setCountersToZeroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tracking == null)
                return;
            if (tracking->gco == 0)
                return;

            // The counters are zeroed first so the following UpdateLabels shows the new readings.
            Module1.MotorZeroCounters(tracking->gco);
            UpdateLabels();
        }

        private unsafe void readEOLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tracking == null)
                return;

            if (tracking->gco == 0)
                return;

            Module1.MotorReadEOL(tracking->gco);
        }

        private unsafe void resetMotorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tracking == null)
                return;

            if (tracking->gco == 0)
                return;

            Module1.MotorResetHard(tracking->gco);
        }

        /// <summary>
        /// Shows the mirror position that the unit's counters read.
        /// </summary>
        public unsafe void UpdateLabels()
        {
            int x, y;
            // When MotorGetPosition returns false, both labels keep their previous text.
            if (tracking == null || !Module1.MotorGetPosition(tracking->gco, out x, out y))
                return;
            labelX.Text = x.ToString();
            labelY.Text = y.ToString();
        }

        private void readMotorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateLabels();
        }

        private void FormAOCursor_Load(object sender, EventArgs e)
        {
            // Width 115 cuts the window off before the Mount panel, which begins at x 116. With
            // the D and M menus and the move buttons hidden, only the AO pad, bump size and level
            // controls stay reachable.
            this.Width = 115;
            toolStripSplitButton1.Visible = false;
            toolStripSplitButton2.Visible = false;
            bt_moveDown.Visible = false;
            bt_moveUp.Visible = false;

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The button does not check itself on click, so its state is flipped here before the
            // width handler reads it.
            toolStripButton1.Checked = !toolStripButton1.Checked;
            showST4ControlToolStripMenuItem_Click(this, new EventArgs());
        }

        private void showST4ControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 220 is wide enough for the Mount panel (x 116, width 90); 115 hides it again.
            if (!toolStripButton1.Checked)
                this.Width = 115;
            else
                this.Width = 220;
        }

        private unsafe void st4_padTop_Click(object sender, EventArgs e)
        {

            if (tracking == null)
                return;

            // Any MountType other than 0 takes the event path, and the tracking null check still
            // applies there even though the event does not use tracking.
            if (MountType == 0)
            {
                if (tracking->gco == 0) return;
                // The duration box runs from 50 to 4000 in steps of 100 and defaults to 500, so a
                // default click sends code 2 with 500.
                Module1.MotorST4Pulse(tracking->gco, 2, (int)duration.Value);
            }
            else
                OnMountBump( 2, (int)duration.Value );

        }

        private unsafe void st4_padBottom_Click(object sender, EventArgs e)
        {

            if (tracking == null)
                return;

            if (MountType == 0)
            {
                if (tracking->gco == 0) return;
                Module1.MotorST4Pulse(tracking->gco, 3, (int)duration.Value);
            }
            else
                OnMountBump(3, (int)duration.Value);
        }

        private unsafe void st4_padRight_Click(object sender, EventArgs e)
        {

            if (tracking == null)
                return;

            if (MountType == 0)
            {
                if (tracking->gco == 0) return;
                Module1.MotorST4Pulse(tracking->gco, 1, (int)duration.Value);
            }
            else
                OnMountBump(1, (int)duration.Value);
        }

        private unsafe void st4_padLeft_Click(object sender, EventArgs e)
        {

            if (tracking == null)
                return;

            if (MountType == 0)
            {
                if (tracking->gco == 0) return;
                Module1.MotorST4Pulse(tracking->gco, 4, (int)duration.Value);
            }
            else
                OnMountBump(4, (int)duration.Value);
        }

        private unsafe void enablePowerManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tracking == null)
                return;

            if (tracking->gco == 0)
                return;

            // The item starts checked, and a click while it is checked passes false to
            // MotorDisablePowerSaver. The tick is flipped only after the call, so an early return
            // leaves it unchanged.
            if (enablePowerManagementToolStripMenuItem.Checked)
                Module1.MotorDisablePowerSaver(tracking->gco, false);
            else
                Module1.MotorDisablePowerSaver(tracking->gco, true);

            enablePowerManagementToolStripMenuItem.Checked = !enablePowerManagementToolStripMenuItem.Checked;
        }

        private unsafe void cycleTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tracking == null)
                return;

            if (tracking->gco == 0)
                return;

            // After a soft reset the mirror is bumped 94 on x and then 94 on y. Each of the 20
            // passes then moves x by -188, y by -188, x by +188 and y by +188 in steps of 94,
            // ending where the pass began. Module1.Sleep(160) follows each of the 163 bumps and
            // resets (164 calls in all), and the whole run holds the calling thread until it ends.
            int x = 94;
            int speed = 160;
            Module1.MotorResetSoft(tracking->gco, false);
            Module1.Sleep((uint)speed);
            Module1.MotorBumpU(tracking->gco, x, 0);
            Module1.Sleep((uint)speed);
            Module1.MotorBumpU(tracking->gco, 0, x);
            Module1.Sleep((uint)speed);
            for (int i = 0; i < 20; i++)
            {
                Module1.MotorBumpU(tracking->gco, -x, 0);
                Module1.Sleep((uint)speed);
                Module1.MotorBumpU(tracking->gco, -x, 0);
                Module1.Sleep((uint)speed);
                Module1.MotorBumpU(tracking->gco, 0, -x);
                Module1.Sleep((uint)speed);
                Module1.MotorBumpU(tracking->gco, 0, -x);
                Module1.Sleep((uint)speed);

                Module1.MotorBumpU(tracking->gco, x, 0);
                Module1.Sleep((uint)speed);
                Module1.MotorBumpU(tracking->gco, x, 0);
                Module1.Sleep((uint)speed);
                Module1.MotorBumpU(tracking->gco, 0, x);
                Module1.Sleep((uint)speed);
                Module1.MotorBumpU(tracking->gco, 0, x);
                Module1.Sleep((uint)speed);
            }
            Module1.MotorResetSoft(tracking->gco, false);
            Module1.Sleep((uint)speed);
        }
    }
}
