/*
 * A user control that edits one set of AO guiding parameters and saves them to calibration XML
 * files. UpdateData loads a parameter object into the spin boxes while codeChange is set, so the
 * ValueChanged handlers stay silent. A user edit writes the new value into the held object and
 * raises GuidingParametersChanged. The control also subscribes to that event itself, to copy some
 * of the values into the current configuration profile. LoadFile and SaveFile map the parameters
 * to and from the first row of a calibration data set. The dither, mount-axis and auto-save
 * actions only raise events and leave the parameters untouched.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using AOGuiding;

namespace GUIComponents
{
    public partial class AOCalibration : UserControl
    {
        /// <summary>
        /// The parameter object that every spin box handler writes into. It is created empty in the
        /// constructor so the handlers have a target before UpdateData runs, and it is replaced by
        /// UpdateData and by loading a file.
        /// </summary>
        AOGuiding.AOGuidingParameters GParams;
        // Make sure we know about the change in guiding parameters
        public delegate void GuidingParametersChange(AOGuiding.AOGuidingParameters parameters);
        /// <summary>
        /// Raised with GParams after each user edit and after a file load. The constructor's own
        /// subscription keeps it non-null, so it is called without a null check.
        /// </summary>
        public event GuidingParametersChange GuidingParametersChanged;

        /// <summary>
        /// Start folder for both the open and save dialogs; it ends in a backslash.
        /// </summary>
        string calibrationFilePath;
        /// <summary>
        /// True only while UpdateData is writing into the controls. The ValueChanged handlers
        /// return early while it is set, so programmatic updates neither write back into GParams
        /// nor raise GuidingParametersChanged.
        /// </summary>
        bool codeChange;

        public delegate void DitherNowDelegate();
        /// <summary>
        /// Raised by the Now button, and only when the dither size is not zero.
        /// </summary>
        public event DitherNowDelegate DitherNow;

        public delegate void ShowMountAxisDelegate(bool show);
        /// <summary>
        /// Receives the menu item's checked state after it has been toggled.
        /// </summary>
        public event ShowMountAxisDelegate ShowMountAxis;

        public delegate void AutoSaveGuideLogDelegate(bool save);
        /// <summary>
        /// Receives the auto-save menu item's checked state after it has been toggled.
        /// </summary>
        public event AutoSaveGuideLogDelegate AutoSaveGuideLog;

        public AOCalibration()
        {
            // Must run first, because everything after it and every handler uses the controls it
            // creates.
            InitializeComponent();

            // Make sure we know about changes in the guiding parameters
            GuidingParametersChanged += new GuidingParametersChange(AOCalibration_GuidingParametersChanged);

            GParams = new AOGuidingParameters();

            // Builds a fixed subfolder under the user's Personal folder, then appends the
            // Calibrations folder.
            calibrationFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\\Dravonix SteadyStar\\";
            calibrationFilePath += "Calibrations\\";
        }

        /// <summary>
        /// Copies motor speed, delay, frames to skip, feedback and dither size into the current
        /// profile row. Gains and minimum correction are not copied here. When no profile is
        /// loaded, nothing is stored.
        /// </summary>
        void AOCalibration_GuidingParametersChanged(AOGuidingParameters parameters)
        {
            DataSetConfigurations.ProfileRow profileRow = ConfigurationManagement.GetCurrentProfile();
            if (profileRow != null)
            {
                // make sure we store it in the loaded configuration
                profileRow.MotorSpeed = parameters.MotorSpeed;
                profileRow.Delay = parameters.Delay;
                profileRow.FramesToSkip = parameters.FramesToSkip;
                profileRow.Feedback = parameters.Feedback;
                profileRow.DitherSize = parameters.DitherSize;
            }
        }

        /// <summary>
        /// Shows gParam in the controls and keeps it as GParams; a null argument is ignored. It
        /// raises no change event of its own, so callers that need to notify listeners raise
        /// GuidingParametersChanged afterwards, as the load handler does. Each assignment sits in
        /// its own try because NumericUpDown.Value throws for values outside Minimum..Maximum, and
        /// a fallback value is used instead.
        /// </summary>
        public void UpdateData(AOGuidingParameters gParam)
        {
            if (gParam == null)
                return;

            GParams = gParam;

            codeChange = true;

            try
            {
                // The spin box shows the gain times ten, range 0 to 10. For example, GainX 0.25
                // gives 2.5, which Math.Round rounds to even, showing 2. GainX 1.2 gives 12, which
                // is out of range and falls back to the minimum of 0.
                numericUpDownXAgressiv.Value = (int)Math.Round(GParams.GainX * 10,0);
            }
            catch
            {
                numericUpDownXAgressiv.Value = numericUpDownXAgressiv.Minimum;
            }

            // Update dither value
            try
            {
                // The dither box accepts whole numbers from 0 to 15.
                numericUpDownDither.Value = GParams.DitherSize;
            }
            catch
            {
                numericUpDownDither.Value = 0;
            }

            try
            {
                // The range is 0 to 1.5 in steps of 0.05, with two decimals. For example, 2.0 is
                // out of range and falls back to 0.3, the same value the designer sets as default.
                // A NaN float also throws on the decimal cast and takes the fallback.
                numericUpDownMinimum.Value = (decimal)GParams.MinimumCorrenction;
            }
            catch
            {
                numericUpDownMinimum.Value = (decimal) 0.3;
            }

            try
            {
                // Frames to skip accepts 0 to 20 and camera delay 0 to 2000 ms. Anything else
                // falls back to 0.
                numericUpDownFramesToSkip.Value = GParams.FramesToSkip;
            }
            catch
            {
                numericUpDownFramesToSkip.Value = 0;
            }

            try
            {
                numericUpDownCameraDelay.Value = GParams.Delay;
            }
            catch
            {
                numericUpDownCameraDelay.Value = 0;
            }

            // Cleared only after all five controls are set, so that no handler fires for the
            // intermediate values.
            codeChange = false;
        }

        /// <summary>
        /// Write-only switch that enables or disables the frames-to-skip and camera-delay group
        /// together.
        /// </summary>
        public bool EnableVideoCameraParameters
        {
            set
            {
                groupBox7.Enabled = value;
            }
        }

        private void numericUpDownXAgressiv_ValueChanged(object sender, EventArgs e)
        {
            if (codeChange)
                return;

            // One aggressiveness box drives both axes: a value of 7 sets GainX and GainY to 0.7. A
            // file loaded with different X and Y gains loses that difference on the first edit
            // here.
            GParams.GainX = (float)numericUpDownXAgressiv.Value / 10;
            GParams.GainY = (float)numericUpDownXAgressiv.Value / 10;
            GuidingParametersChanged(GParams);
        }

        private void bt_menu_Click(object sender, EventArgs e)
        {
            // Opens the options menu 15 pixels to the right of the button's top-left corner.
            contextMenuStrip1.Show(bt_menu, 15, 0);
            return;
        }

        /// <summary>
        /// Reads a calibration XML file and maps the first Calibration row onto a new parameter
        /// object. Any failure, such as a missing file, an empty table (Rows[0] throws) or a value
        /// of the wrong type or DBNull (the casts throw), returns a default-constructed object. A
        /// caller cannot tell that result apart from a file holding default values.
        /// </summary>
        public static AOGuidingParameters LoadFile(string path)
        {
            try
            {
                AOGuidingParameters gParams = new AOGuidingParameters();
                DataSetCalibrationconfig set = new DataSetCalibrationconfig();

                set.ReadXml(path);
                string name = set.Calibration.Rows[0][1].ToString();

                gParams.Angle = (float) set.Calibration.Rows[0][set.Calibration.AngleColumn];
                gParams.Delay = (int) set.Calibration.Rows[0][set.Calibration.DelayColumn];
                // The dither size is stored as a decimal and rounded to a whole number with ties
                // to even: 2.5 becomes 2 and 3.5 becomes 4.
                gParams.DitherSize = Convert.ToInt32(Math.Round((decimal) set.Calibration.Rows[0][set.Calibration.DitherSizeColumn], 0));
                gParams.Feedback = (int) set.Calibration.Rows[0][set.Calibration.FeedbackColumn];
                gParams.FramesToSkip = (int) set.Calibration.Rows[0][set.Calibration.FramesToSkipColumn];
                gParams.GainX = (float) set.Calibration.Rows[0][set.Calibration.GainXColumn];
                gParams.GainY = (float) set.Calibration.Rows[0][set.Calibration.GainYColumn];
                gParams.MinimumCorrenction = (float) set.Calibration.Rows[0][set.Calibration.MinimumCorrenctionColumn];
                gParams.MotorSpeed = (int) set.Calibration.Rows[0][set.Calibration.MotorSpeedColumn];
                gParams.StepsPerPixel_XImageToSteps_X = (float) set.Calibration.Rows[0][set.Calibration.StepsPerPixel_XImageToSteps_XColumn];
                gParams.StepsPerPixel_XImageToSteps_Y = (float) set.Calibration.Rows[0][set.Calibration.StepsPerPixel_XImageToSteps_YColumn];
                gParams.StepsPerPixel_YImageToSteps_X = (float) set.Calibration.Rows[0][set.Calibration.StepsPerPixel_YImageToSteps_XColumn];
                gParams.StepsPerPixel_YImageToSteps_Y = (float) set.Calibration.Rows[0][set.Calibration.StepsPerPixel_YImageToSteps_YColumn];
                gParams.XAxisBacklash = (float) set.Calibration.Rows[0][set.Calibration.XAxisBacklashColumn];
                gParams.YAxisBacklash = (float) set.Calibration.Rows[0][set.Calibration.YAxisBacklashColumn];
                gParams.BinX = (int) set.Calibration.Rows[0][set.Calibration.BinXColumn];
                gParams.BinY = (int) set.Calibration.Rows[0][set.Calibration.BinYColumn];
                // Current dither offsets are not stored in the file and always start at zero after
                // a load.
                gParams.CurrentDitherX = 0;
                gParams.CurrentDitherY = 0;
                gParams.IsST4Valid = (Boolean) set.Calibration.Rows[0][set.Calibration.IsST4ValidColumn];
                gParams.IsAOCalibrated = (Boolean) set.Calibration.Rows[0][set.Calibration.IsAOCalibratedColumn];
                // The ST4 values are read only when the file marks them valid; otherwise they keep
                // the freshly constructed object's values, even though SaveFile writes them in
                // every case.
                if (gParams.IsST4Valid)
                {
                    gParams.ST4.DECFromNegativeBumpDuration = (int) set.Calibration.Rows[0][set.Calibration.DECFromNegativeBumpDurationColumn];
                    gParams.ST4.DECFromPositiveBumpDuration = (int) set.Calibration.Rows[0][set.Calibration.DECFromPositiveBumpDurationColumn];
                    gParams.ST4.DECNegativeBacklashBumpDuration = (int) set.Calibration.Rows[0][set.Calibration.DECNegativeBacklashBumpDurationColumn];
                    gParams.ST4.DECNegativeLimitX = (float) set.Calibration.Rows[0][set.Calibration.DECNegativeLimitXColumn];
                    gParams.ST4.DECNegativeLimitY = (float) set.Calibration.Rows[0][set.Calibration.DECNegativeLimitYColumn];
                    gParams.ST4.DECNegativePixelsPerSecondX = (float) set.Calibration.Rows[0][set.Calibration.DECNegativePixelsPerSecondXColumn];
                    gParams.ST4.DECNegativePixelsPerSecondY = (float) set.Calibration.Rows[0][set.Calibration.DECNegativePixelsPerSecondYColumn];
                    gParams.ST4.DECPositiveBacklashBumpDuration = (int) set.Calibration.Rows[0][set.Calibration.DECPositiveBacklashBumpDurationColumn];
                    gParams.ST4.DECPositiveLimitX = (float) set.Calibration.Rows[0][set.Calibration.DECPositiveLimitXColumn];
                    gParams.ST4.DECPositiveLimitY = (float) set.Calibration.Rows[0][set.Calibration.DECPositiveLimitYColumn];
                    gParams.ST4.DECPositivePixelsPerSecondX = (float) set.Calibration.Rows[0][set.Calibration.DECPositivePixelsPerSecondXColumn];
                    gParams.ST4.DECPositivePixelsPerSecondY = (float) set.Calibration.Rows[0][set.Calibration.DECPositivePixelsPerSecondYColumn];
                    gParams.ST4.RAFromNegativeBumpDuration = (int) set.Calibration.Rows[0][set.Calibration.RAFromNegativeBumpDurationColumn];
                    gParams.ST4.RAFromPositiveBumpDuration = (int) set.Calibration.Rows[0][set.Calibration.RAFromPositiveBumpDurationColumn];
                    gParams.ST4.RANegativeBacklashBumpDuration = (int) set.Calibration.Rows[0][set.Calibration.RANegativeBacklashBumpDurationColumn];
                    gParams.ST4.RANegativeLimitX = (float) set.Calibration.Rows[0][set.Calibration.RANegativeLimitXColumn];
                    gParams.ST4.RANegativeLimitY = (float) set.Calibration.Rows[0][set.Calibration.RANegativeLimitYColumn];
                    gParams.ST4.RANegativePixelsPerSecondX = (float) set.Calibration.Rows[0][set.Calibration.RANegativePixelsPerSecondXColumn];
                    gParams.ST4.RANegativePixelsPerSecondY = (float) set.Calibration.Rows[0][set.Calibration.RANegativePixelsPerSecondYColumn];
                    gParams.ST4.RAPositiveBacklashBumpDuration = (int) set.Calibration.Rows[0][set.Calibration.RAPositiveBacklashBumpDurationColumn];
                    gParams.ST4.RAPositiveLimitX = (float) set.Calibration.Rows[0][set.Calibration.RAPositiveLimitXColumn];
                    gParams.ST4.RAPositiveLimitY = (float) set.Calibration.Rows[0][set.Calibration.RAPositiveLimitYColumn];
                    gParams.ST4.RAPositivePixelsPerSecondX = (float) set.Calibration.Rows[0][set.Calibration.RAPositivePixelsPerSecondXColumn];
                    gParams.ST4.RAPositivePixelsPerSecondY = (float) set.Calibration.Rows[0][set.Calibration.RAPositivePixelsPerSecondYColumn];
                    gParams.ST4.Declination = (float)set.Calibration.Rows[0][set.Calibration.DeclinationColumn];
                    gParams.ST4.RotatorAngle = (float)set.Calibration.Rows[0][set.Calibration.RotationAngleColumn];
                    gParams.ST4.PierSide = (int)set.Calibration.Rows[0][set.Calibration.PierSideColumn];
                    gParams.ST4.MountGuideType = (int) set.Calibration.Rows[0][set.Calibration.MountGuideTypeColumn];
                }

                return gParams;
            }
            catch (Exception)
            {
                return new AOGuidingParameters();
            }
          
        }

        /// <summary>
        /// The dialog result decides everything. On OK, the loaded parameters replace GParams, are
        /// shown through UpdateData and then announced once. A file that fails to load still
        /// replaces GParams with defaults and raises the event.
        /// </summary>
        private void loadSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GParams == null)
                GParams = new AOGuidingParameters();

            openFileDialog1.InitialDirectory = calibrationFilePath;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // LoadFile returns a new object, so earlier references to the old GParams no
                // longer see later edits.
                GParams = AOCalibration.LoadFile(openFileDialog1.FileName);

                UpdateData(GParams);
                GuidingParametersChanged(GParams);
            }
        }

        private void saveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.InitialDirectory = calibrationFilePath;
            // Cancelling the dialog saves nothing and shows nothing.
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            if (!SaveFile(saveFileDialog1.FileName, GParams))
                MessageBox.Show("Could not save the calibration file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Writes the parameters as a single-row calibration data set to path and returns false on
        /// any exception, including a null gParams. The argument order of AddCalibrationRow has to
        /// match the data set's column order, so adding a field means changing that call and
        /// LoadFile together.
        /// </summary>
        public static Boolean SaveFile(string path, AOGuidingParameters gParams)
        {
            try
            {
                DataSetCalibrationconfig dataSetCalibrationconfig = new DataSetCalibrationconfig();

                // DitherSize is cast to decimal here to match the decimal column that LoadFile
                // rounds back to an int.
                dataSetCalibrationconfig.Calibration.AddCalibrationRow(gParams.StepsPerPixel_XImageToSteps_X, gParams.StepsPerPixel_XImageToSteps_Y, gParams.StepsPerPixel_YImageToSteps_X, gParams.StepsPerPixel_YImageToSteps_Y, gParams.GainX, gParams.GainY, gParams.MinimumCorrenction, gParams.Angle, gParams.MotorSpeed, gParams.Delay, gParams.FramesToSkip, (decimal) gParams.DitherSize, gParams.XAxisBacklash, gParams.YAxisBacklash, gParams.Feedback, gParams.BinX, gParams.BinY, gParams.IsST4Valid, gParams.IsAOCalibrated, gParams.ST4.RAPositiveBacklashBumpDuration, gParams.ST4.RAPositivePixelsPerSecondX, gParams.ST4.RAPositivePixelsPerSecondY, gParams.ST4.RANegativeBacklashBumpDuration, gParams.ST4.RANegativePixelsPerSecondX, gParams.ST4.RANegativePixelsPerSecondY, gParams.ST4.DECPositiveBacklashBumpDuration, gParams.ST4.DECPositivePixelsPerSecondX, gParams.ST4.DECPositivePixelsPerSecondY, gParams.ST4.DECNegativeBacklashBumpDuration, gParams.ST4.DECNegativePixelsPerSecondX, gParams.ST4.DECNegativePixelsPerSecondY, gParams.ST4.RAPositiveLimitX, gParams.ST4.RAPositiveLimitY, gParams.ST4.RAFromPositiveBumpDuration, gParams.ST4.RANegativeLimitX, gParams.ST4.RANegativeLimitY, gParams.ST4.RAFromNegativeBumpDuration, gParams.ST4.DECPositiveLimitX, gParams.ST4.DECPositiveLimitY, gParams.ST4.DECFromPositiveBumpDuration, gParams.ST4.DECNegativeLimitX, gParams.ST4.DECNegativeLimitY, gParams.ST4.DECFromNegativeBumpDuration, gParams.ST4.Declination, gParams.ST4.RotatorAngle, gParams.ST4.PierSide, gParams.ST4.MountGuideType);
                dataSetCalibrationconfig.WriteXml(path);
                dataSetCalibrationconfig.Dispose();
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }

        private void numericUpDownFramesToSkip_ValueChanged(object sender, EventArgs e)
        {
            if (codeChange)
                return;

            // The designer limits this box to 0 to 20, so the cast cannot overflow.
            GParams.FramesToSkip = (int)numericUpDownFramesToSkip.Value;
            GuidingParametersChanged(GParams);
        }

        private void numericUpDownCameraDelay_ValueChanged(object sender, EventArgs e)
        {
            if (codeChange)
                return;

            // The range is 0 to 2000 ms, stepped by 20 with the arrows.
            GParams.Delay = (int)numericUpDownCameraDelay.Value;
            GuidingParametersChanged(GParams);
        }

        private void numericUpDownDither_ValueChanged(object sender, EventArgs e)
        {
            if (codeChange)
                return;

            // The box has no decimal places, so the int cast keeps the whole value shown.
            GParams.DitherSize = (int)numericUpDownDither.Value;
            GuidingParametersChanged(GParams);
        }

        private void numericUpDownMinimum_ValueChanged(object sender, EventArgs e)
        {
            if (codeChange)
                return;

            // The decimal is converted to float, so 0.35 becomes the nearest float rather than
            // exactly 0.35.
            GParams.MinimumCorrenction = (float)numericUpDownMinimum.Value;
            GuidingParametersChanged(GParams);
        }

        /// <summary>
        /// Sends a dither request only when a nonzero dither size is set and subscribers exist; the
        /// dither size itself is not passed, so listeners read it from the parameters.
        /// </summary>
        private void buttonDitherNow_Click(object sender, EventArgs e)
        {
            if (codeChange)
                return;

            if (numericUpDownDither.Value == 0)
                return;

            // Send the dithering command
            if (DitherNow != null)
                DitherNow();
        }

        private void showMountAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The check mark is toggled manually because the item is not set to check on click,
            // and the new state is then reported.
            showMountAxisToolStripMenuItem.Checked = !showMountAxisToolStripMenuItem.Checked;
            if (ShowMountAxis != null)
                ShowMountAxis(showMountAxisToolStripMenuItem.Checked);
        }

        private void autoSaveGuideLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The item starts hidden by the designer, so this runs only after ActivateSaveLog has
            // made it visible.
            autoSaveGuideLogToolStripMenuItem.Checked = !autoSaveGuideLogToolStripMenuItem.Checked;
            if (AutoSaveGuideLog != null)
                AutoSaveGuideLog(autoSaveGuideLogToolStripMenuItem.Checked);
        }

        /// <summary>
        /// Calls to this method are dropped unless the calling code is built with DEBUG defined, so
        /// only such builds can show the auto-save item.
        /// </summary>
        [Conditional("DEBUG")]
        private void ActivateSaveLog()
        {
            autoSaveGuideLogToolStripMenuItem.Visible = true;
        }

        private void AOCalibration_Load(object sender, EventArgs e)
        {

        }

        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Wired to the menu's Opening event, but empty, so the menu never cancels its opening and
        /// keeps its current check marks.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }

    }
}
