/*
 * Main window logic that connects the controls to a CPP_DS_CapSample.Engine held in EG, an ASCOM
 * mount wrapper, a rotator control and the MaxAuto automation link. The constructor sets paths,
 * pens and defaults. The Load handler initialises EG and subscribes to its events; after that, EG
 * callbacks and button clicks drive most of the work. Callbacks that can arrive off the UI thread
 * re-enter themselves through Invoke before touching controls. Locating, AO calibration, mount
 * calibration and guiding are started and stopped through EG, and buttons, tabs and menu items are
 * relabelled or enabled to match the state EG reports, while the CodeChange flag keeps
 * programmatic control changes from being sent back to EG.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using ASCOM;
using AOUtils;
using System.Globalization;

namespace AOControl.Forms
{
    public partial class FormAOControlUI : Form
    {
        /// <summary>
        /// Delegates used to marshal EG and MaxAuto callbacks onto the UI thread through Invoke.
        /// NewLocatingImageAvailableDelegate is also reused for guiding images, because both
        /// handlers take a single Bitmap.
        /// </summary>
        private delegate void NewLocatingImageAvailableDelegate(System.Drawing.Bitmap image);
        private event NewLocatingImageAvailableDelegate NewLocatingImageAvailable;
        private delegate void ImageResizeDelegate(int width, int height);
        private event ImageResizeDelegate ImageResize;
        private delegate void MaximGuideTrackingDelegate(bool hasStarted);
        private delegate void NewBufferDelegate();
        /// <summary>
        /// Held while the guiding picture box's image is disposed and replaced, so the old bitmap
        /// is released and the new one installed as one step.
        /// </summary>
        private object lockBitmap = new object();

        /// <summary>
        /// Zoom factor for the Locate view, set from comboBoxZoom: indices 0 to 4 give 4, 3, 2, 1
        /// and 0.5. Locating images, the guide centre marks, the search box and the calibration
        /// path are multiplied by it, and mouse clicks are divided by it.
        /// </summary>
        private float ImageScale;
        /// <summary>
        /// Factor that stretches the guiding frame to the 140-pixel display, computed in
        /// StartGuiding as 140 divided by the guide box size. A 40x40 box gives 3.5, an 80x80 box
        /// 1.75, and a 140x140 box 1, which leaves frames unscaled.
        /// </summary>
        private float GuidingImageScale;

        /// <summary>
        /// Mount axis overlay state. ShowMountAxis is toggled by the calibration control. RAAngle
        /// and DECAngle are read from EG in UpdateMountAxis and passed straight to Math.Cos and
        /// Math.Sin, so they are radians. DrawMountAxis draws nothing while either angle is exactly
        /// zero.
        /// </summary>
        private bool ShowMountAxis;
        private float RAAngle;
        private float DECAngle;

        /// <summary>
        /// Arial 8 font shared by the "Search area" label and the RA+ and DEC+ axis labels.
        /// </summary>
        private System.Drawing.Font font;

        /// <summary>
        /// Side in pixels of the guide box. Only GetGuideBoxSize writes it; it stays at 140 until a
        /// box size is looked up.
        /// </summary>
        private int GuideBoxSize;

        /// <summary>
        /// Set by RefreshMountStatus to tell which of declination, pier side and rotation came from
        /// connected hardware. When a flag is true, the matching control on the Guide tab is
        /// disabled so a live value cannot be typed over.
        /// </summary>
        private bool IsDecAvailable;
        private bool IsSideOfPierAvailable;
        private bool IsRotationAvailable;

        /// <summary>
        /// Values sent to EG.SetCalibrationMountParameters. They come from the mount and rotator
        /// when these are connected, and otherwise from the Guide tab controls or the mount
        /// settings dialog.
        /// </summary>
        private float curDEC;
        private float curRotation;
        private ASCOM.Interface.PierSide curSideOfPier;

        private string configFilePath;
        private string darksFilePath;
        private string hotPixelPath;
        /// <summary>
        /// en-US number format with one decimal digit. The frame rate is printed with it, so its
        /// separators do not change with the user's locale.
        /// </summary>
        private NumberFormatInfo nfi;

        private CPP_DS_CapSample.Engine EG;

        /// <summary>
        /// Mode cast to int and passed to EG.StartLocate and EG.AbortLocate, so the numeric values
        /// 0, 1 and 2 must stay in step with what EG expects.
        /// </summary>
        public enum StarLocationType
        {
            StarLocationType_Locate = 0,
            StarLocationType_Calibrate = 1,
            StarLocationType_CalibrateMount = 2
        }

        /// <summary>
        /// EnableAllTabs mirrors the last EnableTabPages call and is checked whenever the user
        /// switches tabs. IsCameraConnected decides whether choosing a camera enables the Connect
        /// button.
        /// </summary>
        bool EnableAllTabs;
        bool IsCameraConnected;

        /// <summary>
        /// Pens created once in the constructor and reused by every paint. The guiding-cross pen
        /// has alpha 100, so the crosses are drawn translucent over the star.
        /// </summary>
        private System.Drawing.Pen PenCentroidRectangle;
        private System.Drawing.Pen PenGuidingCrosses;
        private System.Drawing.Pen PenGuideCenterLocation;
        private System.Drawing.Pen PenStarZoom;
        private System.Drawing.Pen PenCalibrationMovements;
        private System.Drawing.Pen PenCalibrationRectangle;
        private MaximAutomation MaxAuto;
        private AOUtils.ASCOMMount AscomMount;
        /// <summary>
        /// Steps of the last mount calibration, sorted by time in RefreshCalibrationData and drawn
        /// as a path on the Locate view. It is null until the first refresh, and starting locate, a
        /// calibration or guiding from a button clears it.
        /// </summary>
        private List<CPP_DS_CapSample.CalibrationStep> CalibrationStepsList;
        /// <summary>
        /// Keeps the calibration path on screen after a calibration ends. EG_CalibrationStart sets
        /// it and EG_StartStarLocate clears it.
        /// </summary>
        private bool KeepDisplayingCalibrationSteps;

        string ConfigDirPath;

        /// <summary>
        /// PanX and PanY are reset to 0 for each locating image. PictureBoxHeight and
        /// PictureBoxWidth are compared with each incoming frame's size to decide whether
        /// pictureBoxLocate is resized; both start at 0.
        /// </summary>
        private int PanX;
        private int PanY;
        private int PictureBoxHeight;
        private int PictureBoxWidth;
        private System.Drawing.Bitmap TempBit;
        /// <summary>
        /// Set true around code that changes controls. The change handlers then return at once
        /// instead of sending the value to EG or recomputing the mount state.
        /// </summary>
        private bool CodeChange;
        /// <summary>
        /// Guiding parameters file, loaded when the camera connects and written when the form
        /// closes.
        /// </summary>
        private string ConfigFilePath;
        /// <summary>
        /// Set false once in the constructor.
        /// </summary>
        private bool IsClosing;
        /// <summary>
        /// Size of pictureBoxGuiding recorded in the Load handler. The guiding crosses are laid out
        /// from it, not from the size of the current image.
        /// </summary>
        private int PictureBoxGuidingHeight;
        private int PictureBoxGuidingWidth;


        /// <summary>
        /// Prepares state without touching the devices from this file. It builds the paths under
        /// the user's Personal folder, creates the pens, the MaxAuto link and the ASCOM mount
        /// wrapper, and sets the zoom, rotation and overlay defaults. EG is constructed here, but
        /// EG.Init and all EG subscriptions wait for the Load handler.
        /// </summary>
        public FormAOControlUI()
        {
            // The configuration is loaded (or the default profile written) before anything touches
            // AOConfig, whose profile row is read from it once. That must be before Load: Mono may
            // initialise AOConfig as soon as Load is entered.
            GUIComponents.ConfigurationManagement.Init();

            InitializeComponent();

            // Only the object is created here. Init runs in FormAOControlUI_Load, and AOConfig.EG
            // is assigned from it there.
            EG = new CPP_DS_CapSample.Engine();

            IsClosing = false;

            // Built from the Personal special folder with backslash separators. The Load handler
            // creates the subfolders that the dialogs and darks use.
            ConfigFilePath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dravonix SteadyStar\\gen_calibration_stdl.xml";

            PanX = 0;
            PanY = 0;

            GuidingImageScale = 1.0f;

            // Colours distinguish overlays: red centroid, translucent green crosses, orange guide
            // centre, light blue calibration points and a yellow search box.
            PenCentroidRectangle = new System.Drawing.Pen(Color.Red, 0.5f);
            PenGuidingCrosses = new System.Drawing.Pen(Color.FromArgb(100, 150, 255, 150), 0.5f);
            PenGuideCenterLocation = new System.Drawing.Pen(Color.Orange, 0.5f);
            PenStarZoom = new System.Drawing.Pen(Color.White, 0.5f);
            PenCalibrationMovements = new System.Drawing.Pen(Color.LightBlue, 1.0f);
            PenCalibrationRectangle = new System.Drawing.Pen(Color.Yellow, 0.5f);

            IsCameraConnected = false;

            // Wired before the form loads. GuideTrackingChange starts or stops guiding,
            // ExposureComplete asks EG for a dither, and SequenceStatusChanged has an empty
            // handler.
            MaxAuto = new MaximAutomation();
            MaxAuto.ExposureComplete += new MaximAutomation.ExposureCompleteDelegate(MaxAuto_ExposureComplete);
            MaxAuto.SequenceStatusChanged += new MaximAutomation.SequenceStatusChangedDelegate(MaxAuto_SequenceStatusChanged);
            MaxAuto.GuideTrackingChange += new MaximAutomation.GuideTrackingChangeDelegate(MaxAuto_GuideTrackingChange);

            // Local events: ImageResize routes to ChangePictureBoxSize, and
            // NewLocatingImageAvailable to the handler EG's locating images also use.
            ImageResize += new ImageResizeDelegate(this.ChangePictureBoxSize);

            NewLocatingImageAvailable += new NewLocatingImageAvailableDelegate(this.EG_NewLocatingImageAvailable);

            PictureBoxHeight = 0;
            PictureBoxWidth = 0;

            nfi = new CultureInfo("en-US", false).NumberFormat;
            // With one decimal digit, the "N" format in NewBuffer prints 12.34 as "12.3" and
            // 1234.5 as "1,234.5".
            nfi.NumberDecimalDigits = 1;

            ImageScale = 1f;

            // Mount options initializations
            AscomMount = new AOUtils.ASCOMMount();

            // Rotator initializations
            curRotation = 0;
            // Unknown pier side and zero declination and rotation until the mount, rotator or user
            // supplies them.
            curDEC = 0;
            curSideOfPier = ASCOM.Interface.PierSide.pierUnknown;
            CodeChange = false;

            // Initialize Override Axis data
            ShowMountAxis = false;
            RAAngle = 0;
            DECAngle = 0;

            // Matches index 3 of comboBoxBoxSize (140x140) and the 140-pixel guiding picture box,
            // so the default GuidingImageScale of 1 is consistent.
            GuideBoxSize = 140;

            font = new System.Drawing.Font("Arial", 8);
            ConfigDirPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dravonix SteadyStar\\";
            darksFilePath = ConfigDirPath + "Darks\\";
            hotPixelPath = ConfigDirPath + "HotPixelMaps\\";

            // False, so no calibration path is drawn until a calibration has been started.
            KeepDisplayingCalibrationSteps = false;
        }

        /// <summary>
        /// MaxAuto reports its guiding starting or stopping. StartGuiding or StopGuiding then runs
        /// with isFromAutomation true, which also selects the Guide tab. A start failure goes back
        /// to MaxAuto through RaiseExceptionOnStartGuiding, not to a message box.
        /// </summary>
        void MaxAuto_GuideTrackingChange(bool hasStarted)
        {
            if (InvokeRequired)
            {
                this.Invoke(new MaximGuideTrackingDelegate(MaxAuto_GuideTrackingChange), new object[] { hasStarted });
                return;
            }

            if (hasStarted)
            {
                try
                {
                    StartGuiding(true);
                }
                catch (Exception ex)
                {
                    MaxAuto.RaiseExceptionOnStartGuiding(ex.Message);
                }
            }
            else
            {
                StopGuiding(true);
            }
        }

        void MaxAuto_SequenceStatusChanged(bool isDoingSequence)
        {
            
        }

         /// <summary>
         /// Each exposure completed under MaxAuto triggers EG.DitherNow, the same call the
         /// calibration control's DitherNow event makes.
         /// </summary>
         void MaxAuto_ExposureComplete()
        {
            EG.DitherNow();
        }

        /// <summary>
        /// Order matters here. EG.Init runs before AOConfig.EG is assigned and before any EG event
        /// is subscribed. The combo boxes are set near the end, so the handlers they fire find EG
        /// already initialised.
        /// </summary>
        private void FormAOControlUI_Load(object sender, EventArgs e)
        {
            // The guiding parameters file, darks, hot pixel maps and calibrations go in the settings
            // folder, so it and the folders the file dialogs open in must exist.
            Directory.CreateDirectory(darksFilePath);
            Directory.CreateDirectory(hotPixelPath);
            Directory.CreateDirectory(ConfigDirPath + "Calibrations\\");

            // Display spash screen
            SplashScreen ss = new SplashScreen();
            ss.Show();
            AOConfig.ShowErrors = false;

            // First call into EG; every EG call below depends on it.
            EG.Init();

            AOConfig.EG = EG;

            EnableAllTabs = false;

            // Centroid calculation and automatic guide centre calculation start switched on.
            // checkBoxAutoPickStar later toggles centroid calculation alone.
            EG.SetCalculateCentroid(true);
            EG.SetAutoCalculateGuideCenter(true);

            // Every EG event is subscribed after Init. Handlers that touch controls and may be
            // raised from another thread check InvokeRequired themselves.
            EG.AOStatusChanged += new CPP_DS_CapSample.Engine.AOStatusChangedDelegate(EG_AOStatusChanged);
            EG.SelectedGuideCenterChanged += new CPP_DS_CapSample.Engine.SelectedGuideCenterChangedDelegate(EG_SelectedGuideCenterChanged);
            EG.CalibrationStop += new CPP_DS_CapSample.Engine.StopCalibrationDelegate(EG_CalibrationStop);
            EG.LocateAbortion += new CPP_DS_CapSample.Engine.AbortLocateDelegate(EG_LocateAbortion);
            EG.NewBufferReceived += new CPP_DS_CapSample.Engine.NewBufferDelegate(EG_NewBufferReceived);
            EG.NewLocatingImageAvailable += new CPP_DS_CapSample.Engine.NewImageAvailableDelegate(EG_NewLocatingImageAvailable);
            EG.NewGuidingImageAvailable += new CPP_DS_CapSample.Engine.NewImageAvailableDelegate(EG_NewGuidingImageAvailable);
            EG.NewZoomImageAvailable += new CPP_DS_CapSample.Engine.NewImageAvailableDelegate(EG_NewZoomImageAvailable);
            EG.LogAvailable += new CPP_DS_CapSample.Engine.LogAvailableDelegate(EG_LogAvailable);
            EG.NewDarkFrameAvailable += new CPP_DS_CapSample.Engine.NewDarkFrameAvailableDelegate(EG_NewDarkFrameAvailable);
            EG.HotPixelMapUsageChanged += new CPP_DS_CapSample.Engine.HotPixelMapUsageChangedDelegate(EG_HotPixelMapUsageChanged);
            EG.DarkFrameUsageChanged += new CPP_DS_CapSample.Engine.DarkFrameUsageChangedDelegate(EG_DarkFrameUsageChanged);
            EG.NewHotPixelMapAvailable += new CPP_DS_CapSample.Engine.NewHotPixelMapDelegate(EG_NewHotPixelMapAvailable);

            EG.StartStarLocate += new CPP_DS_CapSample.Engine.StartStarLocateDelegate(EG_StartStarLocate);
            EG.CalibrationStart += new CPP_DS_CapSample.Engine.CalibrationStartDelegate(EG_CalibrationStart);
            EG.CalibrationCancel += new CPP_DS_CapSample.Engine.CalibrationCancelDelegate(EG_CalibrationCancel);

            EG.RotatorHalt += new CPP_DS_CapSample.Engine.RotatorPositionChangedDelegate(EG_RotatorHalt);
            EG.RotatorMoved += new CPP_DS_CapSample.Engine.RotatorPositionChangedDelegate(EG_RotatorMoved);
            EG.RotatorMaxAngleChanged += new CPP_DS_CapSample.Engine.RotatorMaxAngleChangedDelegate(EG_RotatorMaxAngleChanged);
            EG.RotatorReverseChanged += new CPP_DS_CapSample.Engine.RotatorReverseChangedDelegate(EG_RotatorReverseChanged);
            EG.RotatorSpeedChanged += new CPP_DS_CapSample.Engine.RotatorSpeedChangedDelegate(EG_RotatorSpeedChanged);
            EG.RotatorZeroChanged += new CPP_DS_CapSample.Engine.RotatorZeroChangedDelegate(EG_RotatorZeroChanged);

            EG.TrackingStatusChanged += new CPP_DS_CapSample.Engine.TrackingStatusChangedDelegate(EG_TrackingStatusChanged);
            EG.ST4Bump += new CPP_DS_CapSample.Engine.ST4BumpDelegate(EG_ST4Bump);

            // Only the guiding image is requested while the Setup tab is shown.
            // tabControl1_SelectedIndexChanged switches the image flags when Locate or Guide is
            // selected.
            EG.GenerateGuidingImage = true;

            GuideBoxSize = 140;

            guidingCurrentValues1.MaxMovement = EG.GetMaxAOSteps();

            // Selecting index 0 fires comboBoxCameraSelection_SelectedIndexChanged. That handler
            // sets EG.CameraType to the first camera type and enables Connect without a Choose
            // step.
            comboBoxCameraSelection.SelectedIndex = 0;
            // Set under CodeChange, so EG.SetBinning is not called before any camera is connected.
            CodeChange = true;
            comboBoxBinning.SelectedIndex = 0;
            CodeChange = false;

            Assembly assembly = Assembly.GetExecutingAssembly();
            // The version label shows the executing assembly's version.
            labelversion.Text = "Version " + assembly.GetName().Version.ToString();

            // Index 3 is 100%, so comboBoxZoom_SelectedIndexChanged sets ImageScale to 1.
            comboBoxZoom.SelectedIndex = 3;
            // The camera profile group is moved to y=3000, far below the 523-pixel-high tab page,
            // so it stays out of view.
            groupBox5.Location = new Point(0, 3000);

            // AOConfig's rotator settings are loaded at start. rotator1_BeforeRotatorConnection
            // loads them again before each rotator connection.
            LoadRotatorConfiguration();


            // Under CodeChange, setting the pier side leaves curSideOfPier alone. Setting the box
            // size neither calls EG.SetGuidingBoxSize nor writes AOConfig.TrackBoxSize back.
            this.CodeChange = true;
            comboBoxSideOfPier.SelectedIndex = 0;
            try
            {
                // A stored index outside 0 to 3 makes SelectedIndex throw
                // ArgumentOutOfRangeException, and the box falls back to 40x40.
                comboBoxBoxSize.SelectedIndex = AOConfig.TrackBoxSize;
            }
            catch
            {
                comboBoxBoxSize.SelectedIndex = 0;
            }
            this.CodeChange = false;

            // Taken once, from the designer's 140x140 size, so the guiding crosses keep a fixed
            // layout.
            PictureBoxGuidingHeight = pictureBoxGuiding.Height;
            PictureBoxGuidingWidth = pictureBoxGuiding.Width;
        }

        /// <summary>
        /// The rotator handlers copy each value EG reports into AOConfig, one property per event.
        /// </summary>
        void EG_RotatorZeroChanged(int step)
        {
            AOConfig.RotatorZero = step;
        }

        void EG_RotatorSpeedChanged(int speed)
        {
            AOConfig.RotatorSpeed = speed;
        }

        void EG_RotatorReverseChanged(bool isReversed)
        {
            AOConfig.RotatorReverse = isReversed;
        }

        void EG_RotatorMaxAngleChanged(float angle)
        {
            AOConfig.RotatorMaxAngle = angle;
        }

        /// <summary>
        /// Thin wrapper so both Load and the rotator's pre-connection event reload the same
        /// settings.
        /// </summary>
        private void LoadRotatorConfiguration()
        {
            AOConfig.LoadRotatorConfiguration();
        }

        /// <summary>
        /// Moving and halting both store the reported step as the rotator's current step.
        /// </summary>
        void EG_RotatorMoved(int step)
        {
            AOConfig.RotatorCurStep = step;
        }

        void EG_RotatorHalt(int step)
        {
            AOConfig.RotatorCurStep = step;
        }

        /// <summary>
        /// ST4 bumps are added to logGraph1 as mount movements with their duration.
        /// </summary>
        void EG_ST4Bump(int bump, float duration)
        {
            logGraph1.AddST4Movement(bump, duration);
        }

        /// <summary>
        /// The status text goes to the Locate tab's status label. The numeric type then decides
        /// which controls are usable, and a running ST4 calibration step pulls the latest
        /// calibration steps for drawing.
        /// </summary>
        void EG_TrackingStatusChanged(string status, int type)
        {
            if (InvokeRequired)
            {
                this.Invoke(new CPP_DS_CapSample.Engine.TrackingStatusChangedDelegate(EG_TrackingStatusChanged), new object[] { status, type });
                return;
            }

            labelStatus.Text = "Status: " + status;

            switch (type)
            {
                // Binning can be changed only while idle, and only when the camera reports it can
                // bin. Every other status disables it.
                case CPP_DS_CapSample.Engine.IDLE:
                    if (EG.CameraCanBin())
                    {
                        comboBoxBinning.Enabled = true;
                        labelBin.Enabled = true;
                    }
                    else
                    {
                        comboBoxBinning.Enabled = false;
                        labelBin.Enabled = false;
                    }

                    break;
                default:
                    comboBoxBinning.Enabled = false;
                    labelBin.Enabled = false;
                    break;
            }

            switch (type)
            {
                // Loading a dark frame is allowed only while idle or locating.
                case CPP_DS_CapSample.Engine.IDLE:
                case CPP_DS_CapSample.Engine.LOCATING:
                    loadDarkFrameToolStripMenuItem.Enabled = true;
                    break;
                default:
                    loadDarkFrameToolStripMenuItem.Enabled = false;
                    break;
            }

            // mount calibration step done, refresh data
            if (type == CPP_DS_CapSample.Engine.AO_CALIBRATING_ST4_RUNNING)
            {
                RefreshCalibrationData();
            }
        }

        /// <summary>
        /// Restores both calibration buttons and Locate to their idle text, colour and enabled
        /// state. EG_CalibrationStop performs the same reset after showing its result.
        /// </summary>
        void EG_CalibrationCancel(bool isAO)
        {
            bt_calibrateAO.Text = "Calibrate AO";
            bt_calibrateAO.BackColor = Color.Empty;
            bt_calibrate_Mount.Text = "Calibrate Mount";
            bt_calibrate_Mount.BackColor = Color.Empty;

            bt_locate.Enabled = true;
            bt_calibrate_Mount.Enabled = true;
            bt_calibrateAO.Enabled = true;
        }


        /// <summary>
        /// The button for the calibration in progress becomes an abort button and the other
        /// calibration button is disabled. Auto pick, the exposure settings and Locate are disabled
        /// as well, until EG_CalibrationStop or EG_CalibrationCancel resets them.
        /// </summary>
        void EG_CalibrationStart(bool isAO)
        {
            if (isAO)
            {
                bt_calibrateAO.Text = "Abort Calibration";
                bt_calibrateAO.BackColor = Color.Aquamarine;
                bt_calibrate_Mount.Enabled = false;
            }
            else
            {
                bt_calibrate_Mount.Text = "Abort Calibration";
                bt_calibrate_Mount.BackColor = Color.Aquamarine;
                bt_calibrateAO.Enabled = false;
            }

            checkBoxAutoPickStar.Enabled = false;
            groupBoxLocateExposure.Enabled = false;
            bt_locate.Enabled = false;

            // Keeps the calibration path drawn after the calibration finishes. EG_StartStarLocate
            // clears it.
            this.KeepDisplayingCalibrationSteps = true;
        }

        // called when locate star is started
        void EG_StartStarLocate()
        {
            // Locating enables the guide star and exposure groups and auto pick. It turns
            // bt_locate into a stop button, which bt_locate_Click handles by aborting because
            // EG.IsLocating is then true.
            groupBoxLocateGuideStar.Enabled = true;
            groupBoxLocateExposure.Enabled = true;
            checkBoxAutoPickStar.Enabled = true;

            bt_locate.Text = "Stop Locate";
            bt_locate.BackColor = Color.Aqua;

            // reset the display without reseting the generation of image
            this.KeepDisplayingCalibrationSteps = false;
        }

        /// <summary>
        /// Shows the hot pixel count after a map is built. With fewer than 4 pixels, for example 3,
        /// a hint about exposure is appended; with 4 or more, only the count and the request to
        /// uncover the camera are shown.
        /// </summary>
        void EG_NewHotPixelMapAvailable(int numberHotPixelsFound)
        {
            if (InvokeRequired)
            {
                this.Invoke(new CPP_DS_CapSample.Engine.NewHotPixelMapDelegate(EG_NewHotPixelMapAvailable), new object[] { numberHotPixelsFound });
                return;
            }

            String recommendation = "";
            if (numberHotPixelsFound < 4)
            {
                recommendation = "\nIf the hot pixel map seems to have found few hotpixels, perhaps the exposure was set too high and the camera became saturated.\n " +
                                  "It can also occur if the exposure is too low and SNR is low. Please adjust exposure as high as possible while hot pixels are still well distinguishable. ";
            }

            MessageBox.Show("Please uncover the camera.\n" + numberHotPixelsFound.ToString() + " hot pixels were found." + recommendation, "Hot Pixel Map", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        /// <summary>
        /// The dark frame items' check mark is set only here, from isOn. The click handler sends
        /// the negated check state to EG and leaves the mark for this event. Use and Save stay
        /// enabled only while isValid is true.
        /// </summary>
        void EG_DarkFrameUsageChanged(bool isOn, bool isValid)
        {
            if (InvokeRequired)
            {
                this.Invoke(new CPP_DS_CapSample.Engine.DarkFrameUsageChangedDelegate(EG_DarkFrameUsageChanged), new object[] { isOn, isValid });
                return;
            }

            useDarkFrameCalibrationToolStripMenuItem.Checked = isOn;
            useDarkFrameCalibrationToolStripMenuItem.Enabled = isValid;
            saveDarkFrameToolStripMenuItem.Enabled = isValid;
        }

        /// <summary>
        /// Same pattern as EG_DarkFrameUsageChanged, applied to the hot pixel map items.
        /// </summary>
        void EG_HotPixelMapUsageChanged(bool isOn, bool isValid)
        {
            if (InvokeRequired)
            {
                this.Invoke(new CPP_DS_CapSample.Engine.HotPixelMapUsageChangedDelegate(EG_HotPixelMapUsageChanged), new object[] { isOn, isValid });
                return;
            }

            useHotPixelMapToolStripMenuItem.Checked = isOn;
            useHotPixelMapToolStripMenuItem.Enabled = isValid;
            saveHotPixelMapToolStripMenuItem.Enabled = isValid;
        }

        /// <summary>
        /// Toggles the MaxAuto link. If RefreshStatus reports it connected, it disconnects;
        /// otherwise it tries Connect. The button text and the refresh button follow the outcome,
        /// and a failed connect leaves the disconnected labels.
        /// </summary>
        private void ConnectMaxim()
        {
            if (MaxAuto.RefreshStatus())
            {
                MaxAuto.Disconnect();
                bt_connectMaxim.Text = "Connect to Maxim";
                bt_refreshMaxim.Enabled = false;
            }
            else
            {
                if (MaxAuto.Connect())
                {
                    bt_connectMaxim.Text = "Disconnect Maxim";
                    bt_refreshMaxim.Enabled = true;
                }
                else
                {
                    bt_connectMaxim.Text = "Connect to Maxim";
                    bt_refreshMaxim.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Second half of the dark frame sequence: takeDarkFrameToolStripMenuItem_Click asked for
        /// the camera to be covered, and this asks for it to be uncovered.
        /// </summary>
        void EG_NewDarkFrameAvailable()
        {
            if (InvokeRequired)
            {
                this.Invoke(new CPP_DS_CapSample.Engine.NewDarkFrameAvailableDelegate(EG_NewDarkFrameAvailable));
                return;
            }

            MessageBox.Show("Please uncover the camera", "Dark frame", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        /// <summary>
        /// One guiding log sample. The graph gets the axis errors, camera errors, averages and
        /// standard deviations, with zeros in two argument slots. The current-values panel gets
        /// position, error and correction. stdDevTot and errorTot are received but not shown.
        /// </summary>
        void EG_LogAvailable(float xErrorCamera, float yErrorCamera, float x, float y, float errorX, float errorY, int corrX, int corrY, float averageX, float averageY, float stdDevX, float stdDevY, float stdDevTot, float errorTot)
        {
            if (InvokeRequired)
            {
                this.Invoke(new CPP_DS_CapSample.Engine.LogAvailableDelegate(EG_LogAvailable), new object[] { xErrorCamera, yErrorCamera, x, y, errorX, errorY, corrX, corrY, averageX, averageY, stdDevX, stdDevY, stdDevTot, errorTot });
                return;
            }

            logGraph1.AddPoint(errorX, errorY, xErrorCamera, yErrorCamera, 0, 0, averageX, averageY, stdDevX, stdDevY);
            guidingCurrentValues1.UpdateData(x, y, errorX, errorY, corrX, corrY);
        }

        /// <summary>
        /// NewBuffer is marshalled only when this event arrives off the UI thread. Any exception
        /// from Invoke is discarded, for example one raised once the form's handle is gone.
        /// </summary>
        void EG_NewBufferReceived()
        {
            if (InvokeRequired)
            {
                NewBufferDelegate del = new NewBufferDelegate(NewBuffer);

                try
                {
                    Invoke(del);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Refreshes the star readouts after a frame. GetStarPoint returns null when no star was
        /// found; the SNR then shows "---" and the panel turns coral, while position and average
        /// SNR keep their last values. The frame rate is always updated: 12.34 rounds to 12.3 and
        /// shows "12.3 Hz".
        /// </summary>
        private void NewBuffer()
        {
            object starPoint = EG.GetStarPoint();

            if (starPoint != null)
            {
                // The star point is unboxed to Point, whose coordinates are whole numbers, so
                // rounding to one decimal leaves them unchanged.
                Point point = (Point)starPoint;
                labelCurX.Text = Math.Round((float)point.X, 1).ToString();
                labelCurY.Text = Math.Round((float)point.Y, 1).ToString();
                labelSNR.Text = Math.Round(EG.GetLastSNR(), 0).ToString();
                textBoxAverageSNR.Text = Math.Round(EG.GetLastAverageSNR(), 0).ToString();

                panelStarFound.BackColor = Color.LightGreen;
                labelStarFound.Text = "Star found";
            }
            else
            {
                labelSNR.Text = "---";

                panelStarFound.BackColor = Color.LightCoral;
                labelStarFound.Text = "Star not found";
            }

            textBoxFramesPerSecond.Text = ((float)Math.Round(EG.GetLastFPS(), 1)).ToString("N", nfi) + " Hz";
        }

        /// <summary>
        /// Locating ended. The exposure settings become usable again, auto pick is disabled, and
        /// bt_locate returns to "Locate" with its default colour.
        /// </summary>
        void EG_LocateAbortion()
        {
            if (InvokeRequired)
            {
                this.Invoke(new CPP_DS_CapSample.Engine.AbortLocateDelegate(EG_LocateAbortion));
                return;
            }

            groupBoxLocateExposure.Enabled = true;
            checkBoxAutoPickStar.Enabled = false;

            bt_locate.Text = "Locate";
            bt_locate.BackColor = Color.Empty;
        }

        void EG_SelectedGuideCenterChanged(float x, float y)
        {
            labelGuideX.Text = x.ToString();
            labelGuideY.Text = y.ToString();
        }

        /// <summary>
        /// On success, the calibration control is refreshed from EG's guiding parameters. On
        /// failure, the AO report and the ST4 report are both shown. In either case, the calibrate
        /// and Locate buttons are reset to idle.
        /// </summary>
        void EG_CalibrationStop(bool isSuccess)
        {
            if (InvokeRequired)
            {
                this.Invoke(new CPP_DS_CapSample.Engine.StopCalibrationDelegate(EG_CalibrationStop), new object[] { isSuccess });
                return;
            }

            if (isSuccess)
            {
                aoCalibrationControl.UpdateData(EG.GetGuidingParameters());
                MessageBox.Show("Calibration Successuful");
            }
            else
            {
                MessageBox.Show("Calibration was not successful. The following error(s) were found:\nAO calibration: " + EG.GetLastCalibrationReport() + "\nMount calibration: " + EG.GetLastST4CalibrationReport(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            bt_calibrateAO.Text = "Calibrate AO";
            bt_calibrateAO.BackColor = Color.Empty;
            bt_calibrate_Mount.Text = "Calibrate Mount";
            bt_calibrate_Mount.BackColor = Color.Empty;

            bt_locate.Enabled = true;
            bt_calibrate_Mount.Enabled = true;
            bt_calibrateAO.Enabled = true;
        }

        /// <summary>
        /// Connected: Connect AO is disabled and the status refresh enabled. The warm-up button
        /// appears only if EG.SupportsWarmUp, and EG.WarmUp(false) then matches the "Keep warm"
        /// label that bt_Warmup_Click reads. Disconnected: the Locate and Guide tabs are disabled
        /// and warm-up is hidden.
        /// </summary>
        void EG_AOStatusChanged(bool isConnected)
        {
            if (isConnected)
            {
                bt_Connect_AO.Enabled = false;
                labelConnectedAO.Text = "AO connected";

                btRefreshStatus.Enabled = true;

                if (EG.SupportsWarmUp())
                {
                    bt_Warmup.Visible = true;
                    bt_Warmup.Enabled = true;
                    bt_Warmup.Text = "Keep warm";
                    EG.WarmUp(false);
                }
                else
                {
                    bt_Warmup.Visible = false;
                    bt_Warmup.Enabled = false;
                }
                EnableTabPages(true);
            }
            else
            {
                EnableTabPages(false);
                bt_Connect_AO.Enabled = true;
                btRefreshStatus.Enabled = false;

                labelConnectedAO.Text = "AO not found";

                bt_Warmup.Visible = false;
                bt_Warmup.Enabled = false;
            }
        }

        void EG_NewZoomImageAvailable(Bitmap image)
        {

        }

        /// <summary>
        /// Null frames are dropped before marshalling. Under lockBitmap the previous image is
        /// disposed first. While guiding with a scale other than 1, the frame is enlarged (40 px
        /// times 3.5 gives 140 px) and the original disposed; otherwise the picture box keeps the
        /// frame itself. Exceptions during the swap are discarded, and layout always resumes.
        /// </summary>
        void EG_NewGuidingImageAvailable(Bitmap image)
        {
            if (image == null)
            {
                return;
            }

            if (InvokeRequired)
            {
                this.Invoke(new NewLocatingImageAvailableDelegate(EG_NewGuidingImageAvailable), new object[] { image });
                return;
            }

            lock (lockBitmap)
            {
                int width = image.Width;
                int height = image.Height;
                pictureBoxGuiding.SuspendLayout();
                try
                {
                    // destroy the image being used by Form1 thread

                    if (pictureBoxGuiding.Image != null)
                    {
                        pictureBoxGuiding.Image.Dispose();
                    }

                    if (GuidingImageScale != 1.0f && EG.IsGuiding())
                    {
                        pictureBoxGuiding.Image = ResizeImage(image, (int)(width * GuidingImageScale), (int)(height * GuidingImageScale));
                        image.Dispose();
                    }
                    else
                    {
                        pictureBoxGuiding.Image = image;
                    }
                }
                catch (Exception)
                {
                }
                pictureBoxGuiding.ResumeLayout();
            }
        }

        /// <summary>
        /// Locating frames are shown in pictureBoxLocate. Null frames are dropped, and the pan
        /// offsets are reset for each frame.
        /// </summary>
        void EG_NewLocatingImageAvailable(Bitmap image)
        {
            if (image == null)
            {
                return;
            }

            if (InvokeRequired)
            {
                this.Invoke(new NewLocatingImageAvailableDelegate(EG_NewLocatingImageAvailable), new object[] { image });
                return;
            }

            int width = image.Width;
            int height = image.Height;

            PanX = 0;
            PanY = 0;

            // While locating or calibrating the mount, the box is sized to the frame times
            // ImageScale, so 640x480 at 200% gives 1280x960. In other modes it takes the frame's
            // own size.
            if (PictureBoxHeight != height || PictureBoxWidth != width)
            {
                if (InvokeRequired)
                {
                    this.Invoke(new ImageResizeDelegate(ChangePictureBoxSize), new object[] { width, height });
                }
                else
                {
                    if (EG.IsLocating() || EG.IsCalibratingMount())
                    {
                        this.ChangePictureBoxSize((int)(width * ImageScale), (int)(height * ImageScale));
                    }
                    else
                    {
                        this.ChangePictureBoxSize(width, height);
                    }
                }
            }

            pictureBox1.SuspendLayout();

            // destroy the image being used by Form1 thread

            if (!(this.pictureBoxLocate.Image == null))
            {
                this.pictureBoxLocate.Image.Dispose();
            }

            // The previous image was disposed above. A scaled copy replaces the frame only in the
            // modes where the box was scaled, and the original is then disposed; otherwise the
            // picture box keeps the frame.
            if (ImageScale != 1.0f && (EG.IsLocating() || EG.IsCalibratingMount()))
            {
                pictureBoxLocate.Image = ResizeImage(image, (int)(width * ImageScale), (int)(height * ImageScale));
                image.Dispose();
            }
            else
            {
                pictureBoxLocate.Image = image;
            }

            pictureBox1.ResumeLayout();
        }

        /// <summary>
        /// Sets pictureBoxLocate's size; panel1 has AutoScroll, so a larger image can be scrolled.
        /// </summary>
        private void ChangePictureBoxSize(int width, int height)
        {
            pictureBox1.SuspendLayout();
            this.pictureBoxLocate.Width = width;
            this.pictureBoxLocate.Height = height;
            pictureBox1.ResumeLayout();
        }

        /// <summary>
        /// Nearest-neighbour sampling with smoothing off keeps each camera pixel a sharp block when
        /// enlarged, and at 50% it drops pixels instead of averaging them. The source image is not
        /// disposed here; the callers dispose it after the copy.
        /// </summary>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            var destImage = new Bitmap(width, height);

            using (var graphics = Graphics.FromImage(destImage))
            {
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.AssumeLinear;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

                graphics.DrawImage(image, 0, 0, destImage.Width, destImage.Height);
            }

            return destImage;
        }

        /// <summary>
        /// Enables or disables the Locate and Guide pages together. It records the state for
        /// tabControl1_SelectedIndexChanged, which sends the user back to Setup while the state is
        /// false.
        /// </summary>
        private void EnableTabPages(bool enable)
        {
            this.tabPageLocate.Enabled = enable;
            this.tabPageTrack.Enabled = enable;
            EnableAllTabs = enable;
        }

        /// <summary>
        /// Builds a bitmap from a raw pointer and gives it to the picture box. The picture box's
        /// previous image is not disposed here.
        /// </summary>
        private void GetImage(int width, int height, IntPtr ptr, PictureBox pb)
        {
            Bitmap ima = GetImage(width, height, ptr);
            pb.Image = ima;
        }

        /// <summary>
        /// Copies a tightly packed 24-bit buffer of at least width*height*3 bytes into a new
        /// bitmap, row by row. A zero pointer returns the blank bitmap. Example: width 101 and
        /// height 2 read 606 bytes; each row is 303 bytes, Stride is 304, so the second row is
        /// written at Scan0+304. Any exception is discarded and the bitmap is returned as far as it
        /// was filled.
        /// </summary>
        private unsafe Bitmap GetImage(int width, int height, System.IntPtr ptr)
        {
            Bitmap myBitmap = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            if (ptr == IntPtr.Zero)
            {
                return myBitmap;
            }

            int totalBufferSize = width * height * 3;

            Rectangle Rect = new Rectangle(0, 0, width, height);

            try
            {
                System.Drawing.Imaging.BitmapData bmpData =
                    myBitmap.LockBits(Rect, System.Drawing.Imaging.ImageLockMode.ReadWrite,
                    myBitmap.PixelFormat);

                byte[] Buffer = new byte[totalBufferSize];

                System.Runtime.InteropServices.Marshal.Copy(ptr, Buffer, 0, totalBufferSize);
                // Each row starts at a multiple of the stride, which is padded to four bytes.
                for (int row = 0; row < height; row++)
                    System.Runtime.InteropServices.Marshal.Copy(Buffer, row * width * 3, bmpData.Scan0 + row * bmpData.Stride, width * 3);

                myBitmap.UnlockBits(bmpData);
            }
            catch 
            {

            }

            return myBitmap;
        }

        /// <summary>
        /// Opens EG's device chooser for the selected camera type. A successful choice enables
        /// Connect unless IsCameraConnected is set. A failed choice shows an error only for ASCOM
        /// cameras.
        /// </summary>
        private void bt_camera_Click(object sender, EventArgs e)
        {
            if (EG.ChooseCamera(this))
            {
                if (!IsCameraConnected)
                {
                    bt_connect.Enabled = true;
                }
            }
            else
            {
                if (EG.CameraType == CPP_DS_CapSample.CameraTypes.ASCOMDevice)
                {
                    MessageBox.Show("Could not connect to camera. ASCOM camera chooser might fail if there are not enough security privileges. Try running SteadyStar with Administrator permissions. Updating to ASCOM 5.5 should also fix this error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Connect sequence: EG.Connect, then guiding parameters loaded from ConfigFilePath or a
        /// default file written, then plain locating started. The Setup buttons are switched, the
        /// tabs enabled and the Locate tab selected only after locating starts; a failure before
        /// that returns with the Setup state unchanged. Camera-type-specific controls follow, then
        /// RefreshFirmware.
        /// </summary>
        unsafe private void bt_connect_Click(object sender, EventArgs e)
        {
            if (!EG.Connect())
            {
                MessageBox.Show("Could not connect to camera.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (File.Exists(ConfigFilePath))
            {
                // The loaded parameters go to the calibration control too, so it shows what the
                // engine guides with.
                AOGuiding.AOGuidingParameters loadedParameters = GUIComponents.AOCalibration.LoadFile(ConfigFilePath);
                EG.ChangeGuideParameters(loadedParameters, false);
                aoCalibrationControl.UpdateData(loadedParameters);
            }
            else
            {
                if (!GUIComponents.AOCalibration.SaveFile(ConfigFilePath, new AOGuiding.AOGuidingParameters()))
                {
                    MessageBox.Show("Could not create settings file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Connection starts in plain locate mode, value 0.
            StarLocationType locateType = StarLocationType.StarLocationType_Locate;

            try
            {
                if (!EG.StartLocate((int)locateType))
                {
                    MessageBox.Show("Could not start capture", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Exposure settings start disabled. The ASCOM, SXCCD and ORIONSTARSHOOT branches below
            // re-enable them; video cameras keep them off.
            groupBoxLocateExposure.Enabled = false;

            // The camera starts at 1x1, so the box shows that without sending it again.
            CodeChange = true;
            comboBoxBinning.SelectedIndex = 0;
            CodeChange = false;

            bt_disconnect.Enabled = true;
            bt_connect.Enabled = false;
            bt_properties.Enabled = true;
            bt_camera.Enabled = false;
            groupBox2.Enabled = true;
            comboBoxCameraSelection.Enabled = false;

            EnableTabPages(true);
            tabControl1.SelectedIndex = 1;

            textBoxFPS.Text = EG.GetFPS().ToString() + " fps";

            if (EG.CameraType == CPP_DS_CapSample.CameraTypes.VideoDevice)
            {
                // Video cameras get pictureBoxLocate's window handle as the preview window, and
                // the calibration control shows its video camera parameters.
                EG.SetPreviewWnd(this.pictureBoxLocate.Handle.ToPointer());

                // enable controls for camera configuration
                aoCalibrationControl.EnableVideoCameraParameters = true;
            }
            else if (EG.CameraType == CPP_DS_CapSample.CameraTypes.ASCOMDevice)
            {
                // ASCOM cameras allow binning but not gain or noise reduction.
                groupBoxLocateExposure.Enabled = true;

                aoCalibrationControl.EnableVideoCameraParameters = false;
                numericUpDownGain.Enabled = false;
                labelBin.Enabled = true;
                labelGain.Enabled = false;
                comboBoxBinning.Enabled = true;
                checkBoxNoiseReduction.Enabled = false;
            }
            else if (EG.CameraType == CPP_DS_CapSample.CameraTypes.SXCCD)
            {
                // Same exposure control set as the ASCOM branch: binning on, gain and noise
                // reduction off.
                groupBoxLocateExposure.Enabled = true;

                aoCalibrationControl.EnableVideoCameraParameters = false;
                numericUpDownGain.Enabled = false;
                labelBin.Enabled = true;
                labelGain.Enabled = false;
                comboBoxBinning.Enabled = true;
                checkBoxNoiseReduction.Enabled = false;
            }
            else if (EG.CameraType == CPP_DS_CapSample.CameraTypes.ORIONSTARSHOOT)
            {
                groupBoxLocateExposure.Enabled = true;

                aoCalibrationControl.EnableVideoCameraParameters = false;
                // The reverse of the branches above: gain can be set and binning is off.
                numericUpDownGain.Enabled = true;
                labelBin.Enabled = false;
                labelGain.Enabled = true;
                comboBoxBinning.Enabled = false;
                checkBoxNoiseReduction.Enabled = false;
            }

            RefreshFirmware();
        }

        /// <summary>
        /// Runs only while EG reports the AO connected. It shows the firmware version when one is
        /// returned, refreshes the temperature, and offers to level the unit; a failed level is
        /// reported with the 35-iteration limit.
        /// </summary>
        private void RefreshFirmware()
        {
            if (EG.GetAOStatus())
            {
                string version = EG.GetAOVersion();
                if (version != null)
                {
                    labelFirmwareVersion.Text = "Firmware v." + version;
                }

                bt_refreshTemperature_Click(this, null);

                DialogResult result = MessageBox.Show("Do you want to level the AO unit?", "Level", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    if (!EG.LevelAO())
                    {
                        MessageBox.Show("AO unit was unable to level within 35 iterations. Check if the unit is not jammed.", "Error");
                    }
                }
            }
        }

        /// <summary>
        /// Reverses bt_connect_Click. EG is disconnected, the Setup buttons are reset, the tabs are
        /// disabled and Setup selected, camera type choice is re-enabled, and the video parameters
        /// are hidden.
        /// </summary>
        private void bt_disconnect_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            EG.Disconnect();
            IsCameraConnected = false;

            bt_disconnect.Enabled = false;
            bt_connect.Enabled = true;
            bt_properties.Enabled = false;
            bt_camera.Enabled = true;
            groupBox2.Enabled = false;

            EnableTabPages(false);
            tabControl1.SelectedIndex = 0;

            comboBoxCameraSelection.Enabled = true;

            aoCalibrationControl.EnableVideoCameraParameters = false;

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Toggles locating. Any drawn calibration path is cleared and guiding is stopped first if
        /// running. Then locating starts or is aborted. A false return from StartLocate is silent;
        /// exceptions are shown.
        /// </summary>
        private void bt_locate_Click(object sender, EventArgs e)
        {
            if (CalibrationStepsList != null)
            {
                CalibrationStepsList.Clear();
            }

            if (EG.IsGuiding())
            {
                // stop guiding
                bt_stopGuiding_Click(this, null);
            }

            if (!EG.IsLocating())
            {
                StarLocationType locate = StarLocationType.StarLocationType_Locate;

                try
                {
                    if (!EG.StartLocate((int)locate))
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                Cursor = Cursors.WaitCursor;
                StarLocationType locate = StarLocationType.StarLocationType_Locate;
                EG.AbortLocate((int)locate);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Starts or aborts mount calibration. Running locating is aborted first, followed by a
        /// 2-second sleep on the UI thread before the calibration is prepared.
        /// </summary>
        private void bt_calibrate_Mount_Click(object sender, EventArgs e)
        {
            if (CalibrationStepsList != null)
            {
                CalibrationStepsList.Clear();
            }

            if (EG.IsLocating())
            {
                Cursor = Cursors.WaitCursor;
                StarLocationType locate = StarLocationType.StarLocationType_Locate;
                EG.AbortLocate((int)locate);
                System.Threading.Thread.Sleep(2000);
                Cursor = Cursors.Default;
            }

            if (!EG.IsCalibratingMount())
            {
                if (CalibrationStepsList != null)
                {
                    CalibrationStepsList.Clear();
                }

                try
                {
                    // Search box settings come from AOConfig; if reading them throws, the search
                    // box is switched off with size 0.
                    EG.SetCalibrationBox(AOConfig.UseCalibrationBox, AOConfig.CalibrationBoxSize);
                }
                catch
                {
                    EG.SetCalibrationBox(false, 0);
                }

                try
                {
                    // With ASCOM guiding selected in AOConfig, the mount must be connected and
                    // support PulseGuide before EG receives it. An exception during these checks
                    // also stops the calibration.
                    if (AOConfig.MountGuideType == (short)CPP_DS_CapSample.Engine.GuideType.MOUNT_GUIDE_ASCOM)
                    {
                        if (!this.AscomMount.Connected)
                        {
                            MessageBox.Show("ASCOM mount not connected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        if (!this.AscomMount.CanPulseGuide)
                        {
                            MessageBox.Show("The chosen ASCOM mount does not support PulseGuide", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        EG.SetASCOMMount(this.AscomMount);
                    }
                }
                catch
                {
                    MessageBox.Show("Error while checking for an ASCOM mount", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // update the mount dec and angle data
                try
                {
                    // With the dialog allowed, missing mount data is asked from the user. Cancel
                    // makes RefreshMountStatus throw, and the calibration is not started.
                    RefreshMountStatus(true);
                }
                catch
                {
                    return;
                }

                StarLocationType locate = StarLocationType.StarLocationType_CalibrateMount;

                // enter correct values for drive
                UpdateDriveValues();

                try
                {
                    if (!EG.StartLocate((int)locate))
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                Cursor = Cursors.WaitCursor;
                StarLocationType locate = StarLocationType.StarLocationType_CalibrateMount;
                EG.AbortLocate((int)locate);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Starts or aborts AO calibration, with the same locate abort and 2-second wait. The user
        /// is asked to level the unit in two cases: it was leveled this session but no longer reads
        /// level, or it was never leveled this session. A failed level cancels, declining
        /// continues, and a unit that was leveled and still is goes straight on.
        /// </summary>
        private void bt_calibrateAO_Click(object sender, EventArgs e)
        {
            if (EG.IsLocating())
            {
                Cursor = Cursors.WaitCursor;
                StarLocationType locate = StarLocationType.StarLocationType_Locate;
                EG.AbortLocate((int)locate);
                System.Threading.Thread.Sleep(2000);
                Cursor = Cursors.Default;
            }

            if (!EG.IsCalibratingAO())
            {
                bool aoAlreadyLeveledInSession = false;
                bool aoIsLeveled = false;
                try
                {
                    aoAlreadyLeveledInSession = EG.HasAOBeenLeveled();
                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message);
                    return;
                }
                try
                {
                    aoIsLeveled = EG.IsAOLeveled();
                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message);
                    return;
                }

                if (aoAlreadyLeveledInSession && !aoIsLeveled)
                {
                    if (MessageBox.Show("AO does not seem to be leveled. Do you want to level before proceeding?", "Question", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (!EG.LevelAO())
                        {
                            MessageBox.Show("AO unit was unable to level within 35 iterations. Check if the unit is not jammed.", "Error");
                            return;
                        }
                    }
                }

                // aoLevelledInSession = false was not being detected, so that test is added here
                // prevents angle determination errors in the middle of a calibration
                if (!aoAlreadyLeveledInSession && MessageBox.Show("AO was not leveled in this session. Do you want to level before proceeding?", "Question", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (!EG.LevelAO())
                    {
                        MessageBox.Show("AO unit was unable to level within 35 iterations. Check if the unit is not jammed.", "Error");
                        return;
                    }
                }

                // start find locate
                StarLocationType locate = StarLocationType.StarLocationType_Calibrate;
                try
                {
                    if (!EG.StartLocate((int)locate))
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                Cursor = Cursors.WaitCursor;
                StarLocationType locate = StarLocationType.StarLocationType_Calibrate;
                EG.AbortLocate((int)locate);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the camera's property pages and then rereads the frame rate into the FPS box.
        /// </summary>
        private void bt_properties_Click(object sender, EventArgs e)
        {
            EG.CallCameraPropertiesPages();
            textBoxFPS.Text = EG.GetFPS().ToString() + " fps";
        }

        /// <summary>
        /// RefreshFirmware checks EG.GetAOStatus itself, so after a failed connection it does
        /// nothing.
        /// </summary>
        private void bt_Connect_AO_Click(object sender, EventArgs e)
        {
            EG.ConnectToAO();

            RefreshFirmware();
        }

        private void btRefreshStatus_Click(object sender, EventArgs e)
        {
            EG.RefreshAOStatus();
        }

        /// <summary>
        /// Shows the dark frame and hot pixel menu at the button's right edge, level with its top.
        /// </summary>
        private void bt_LocateSetup_Click(object sender, EventArgs e)
        {
            contextMenuStrip1.Show(bt_LocateSetup, bt_LocateSetup.Width, 0);
        }

        /// <summary>
        /// Resets the availability flags, reads declination and pier side from the mount and the
        /// angle from the rotator, optionally asks the user for what is missing, sends the result
        /// to EG, then shows it on the Guide tab under CodeChange. Controls whose value came from
        /// hardware are disabled.
        /// </summary>
        private void RefreshMountStatus(bool useDialog)
        {
            IsDecAvailable = false;
            IsSideOfPierAvailable = false;
            IsRotationAvailable = false;

            // get the mount information
            if (AscomMount.Connected)
            {
                // Declination is rounded to whole degrees: 45.6 becomes 46.
                curDEC = Convert.ToInt32(Math.Round(AscomMount.DEC, 0));
                curSideOfPier = AscomMount.MPierSide;

                IsDecAvailable = true;
                if (AscomMount.MPierSide != ASCOM.Interface.PierSide.pierUnknown)
                {
                    IsSideOfPierAvailable = true;
                }
            }
            if (rotator1.IsConnected())
            {
                curRotation = rotator1.GetAngle();
                IsRotationAvailable = true;
            }

            // ask for the information if not available from automation or from user if necessary
            if (useDialog)
            {
                // The dialog opens when the mount, the pier side or the rotator is missing. Values
                // that came from hardware are marked automatic. Cancel throws a bare Exception
                // that callers treat as an abort.
                if (!AscomMount.Connected || curSideOfPier == ASCOM.Interface.PierSide.pierUnknown || !rotator1.IsConnected())
                {
                    GUIComponents.FormMountDecPierStettings fm = new GUIComponents.FormMountDecPierStettings();

                    fm.mountDecPierSettings1.Declination = (int)curDEC;
                    fm.mountDecPierSettings1.MountSide = curSideOfPier;

                    fm.mountDecPierSettings1.IsDecAuto = IsDecAvailable;
                    fm.mountDecPierSettings1.IsSideAuto = IsSideOfPierAvailable;
                    fm.mountDecPierSettings1.IsAngleAuto = IsRotationAvailable;

                    fm.mountDecPierSettings1.Angle = Convert.ToInt32(curRotation);

                    if (fm.ShowDialog() == DialogResult.Cancel)
                    {
                        fm.Dispose();
                        throw new Exception();
                    }

                    curDEC = fm.mountDecPierSettings1.Declination;
                    curSideOfPier = fm.mountDecPierSettings1.MountSide;
                    curRotation = fm.mountDecPierSettings1.Angle;

                    fm.Dispose();	
                }
            }

            // Pier side is passed to EG as an int: East 1, West 2, otherwise 0.
            int side = 0;
            if (curSideOfPier == ASCOM.Interface.PierSide.pierEast)
            {
                side = 1;
            }

            if (curSideOfPier == ASCOM.Interface.PierSide.pierWest)
            {
                side = 2;
            }

            EG.SetCalibrationMountParameters(curDEC, side, curRotation);

            // refresh the values in the controls
            CodeChange = true;

            // Declination is clamped to the control's range of -89 to 89, so a reading of 90 shows
            // 89.
            if ((decimal)(int)curDEC > numericUpDownDeclination.Maximum)
            {
                numericUpDownDeclination.Value = numericUpDownDeclination.Maximum;
            }
            else if ((decimal)(int)curDEC < numericUpDownDeclination.Minimum)
            {
                numericUpDownDeclination.Value = numericUpDownDeclination.Minimum;
            }
            else
            {
                try
                {
                    numericUpDownDeclination.Value = (decimal)(int)curDEC;
                }
                catch
                {
                    numericUpDownDeclination.Value = numericUpDownDeclination.Minimum;
                }
            }

            // An angle outside the control's 0 to 359 range throws, and the control shows its
            // minimum, 0.
            try
            {
                numericUpDownAngle.Value = (decimal)(int)curRotation;
            }
            catch
            {
                numericUpDownAngle.Value = numericUpDownAngle.Minimum;
            }

            // Combo indices follow the items Unknown, East, West.
            if (curSideOfPier == ASCOM.Interface.PierSide.pierUnknown)
            {
                comboBoxSideOfPier.SelectedIndex = 0;
            }

            if (curSideOfPier == ASCOM.Interface.PierSide.pierEast)
            {
                comboBoxSideOfPier.SelectedIndex = 1;
            }

            if (curSideOfPier == ASCOM.Interface.PierSide.pierWest)
            {
                comboBoxSideOfPier.SelectedIndex = 2;
            }

            CodeChange = false;

            if (IsDecAvailable)
            {
                numericUpDownDeclination.Enabled = false;
            }
            else
            {
                numericUpDownDeclination.Enabled = true;
            }

            if (IsRotationAvailable)
            {
                numericUpDownAngle.Enabled = false;
            }
            else
            {
                numericUpDownAngle.Enabled = true;
            }

            if (IsSideOfPierAvailable)
            {
                comboBoxSideOfPier.Enabled = false;
            }
            else
            {
                comboBoxSideOfPier.Enabled = true;
            }
        }

        /// <summary>
        /// Throws while either calibration runs and returns true at once if already guiding. It
        /// clears the graph and refreshes mount data without a dialog before EG.StartGuiding. Every
        /// failure is rethrown as an Exception carrying a message for the caller to show.
        /// </summary>
        private bool StartGuiding(bool isFromAutomation)
        {
            if (EG.IsCalibratingAO() || EG.IsCalibratingMount())
            {
                throw new Exception("Cannot start guiding while a calibration is being performed");
            }
            else
            {
                if (EG.IsGuiding())
                {
                    return true;
                }

                try
                {
                    logGraph1.ClearGraph();
                    RefreshMountStatus(false);
                    UpdateDriveValues();
                }
                catch
                {
                    throw new Exception("SteadyStar is not ready to guide");
                }

                try
                {
                    if (!EG.StartGuiding())
                    {
                        throw new Exception("Cannot start guiding. Unknown error.");
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }

                // enable the button to stop guiding
                bt_stopGuiding.Enabled = true;
                bt_startGuiding.Enabled = false;
                comboBoxBoxSize.Enabled = false;
                groupBoxLocateExposure.Enabled = false;
                checkBoxAutoPickStar.Enabled = false;

                bt_locate.Text = "Locate";
                bt_locate.BackColor = Color.Empty;

                groupBoxMountDec.Enabled = false;

                try
                {
                    // Scale from the stored box index: index 1 gives 80 px and 140/80 = 1.75. If
                    // the lookup fails, 1 is used.
                    GuidingImageScale = 140f / GetGuideBoxSize(AOConfig.TrackBoxSize);
                }
                catch
                {
                    GuidingImageScale = 1.0f;
                }

                try
                {
                    logGraph1.ClearStats();
                    UpdateMountAxis();
                }
                catch
                {
                    throw new Exception("SteadyStar is not ready to guide");
                }

                // Starts triggered by automation also select the Guide tab.
                if (isFromAutomation)
                {
                    tabControl1.SelectedIndex = 2;
                }

                return true;
            }
        }

        /// <summary>
        /// Returns true when not guiding. Returns false if EG.StopGuiding refuses, leaving the
        /// guiding buttons untouched. On success it unlocks the start button, the box size and the
        /// mount group.
        /// </summary>
        private bool StopGuiding(bool isFromAutomation)
        {
            if (!EG.IsGuiding())
            {
                return true;
            }
            else
            {
                Cursor = Cursors.WaitCursor;

                if (!EG.StopGuiding())
                {
                    Cursor = Cursors.Default;
                    return false;
                }

                bt_stopGuiding.Enabled = false;
                bt_startGuiding.Enabled = true;
                comboBoxBoxSize.Enabled = true;
                groupBoxMountDec.Enabled = true;

                Cursor = Cursors.Default;

                if (isFromAutomation)
                {
                    tabControl1.SelectedIndex = 2;
                }

                return true;
            }
        }

        /// <summary>
        /// Before StartGuiding, the guide box size is sent to EG. With ASCOM guiding in the current
        /// profile, the mount must be connected and able to pulse guide. Any exception in these
        /// checks or in StartGuiding is shown and ends the click.
        /// </summary>
        private void bt_startGuiding_Click(object sender, EventArgs e)
        {
            if (CalibrationStepsList != null)
            {
                CalibrationStepsList.Clear();
            }
            
            GUIComponents.DataSetConfigurations.ProfileRow rowp = GUIComponents.ConfigurationManagement.GetCurrentProfile();

            try
            {
                EG.SetGuidingBoxSize(GetGuideBoxSize(AOConfig.TrackBoxSize));

                if (rowp.MountGuideType == (short)CPP_DS_CapSample.Engine.GuideType.MOUNT_GUIDE_ASCOM)
                {
                    if (!this.AscomMount.Connected)
                    {
                        MessageBox.Show("ASCOM mount not connected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (!this.AscomMount.CanPulseGuide)
                    {
                        MessageBox.Show("The chosen ASCOM mount does not support PulseGuide", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    EG.SetASCOMMount(this.AscomMount);
                }
            }
            catch
            {
                MessageBox.Show("Error while checking for an ASCOM mount", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                StartGuiding(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void bt_stopGuiding_Click(object sender, EventArgs e)
        {
            StopGuiding(false);
        }

        /// <summary>
        /// The dialog is prefilled from EG. All three values are written back after it closes,
        /// whichever way it was closed.
        /// </summary>
        private void starLocationSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GUIComponents.FormStarCentroidConfiguration fmStarCentroidConfiguration1 = new GUIComponents.FormStarCentroidConfiguration();
            fmStarCentroidConfiguration1.starCentroidConfiguration1.DelayBetweenLocations = EG.GetDelayBetweenStarLocations();
            fmStarCentroidConfiguration1.starCentroidConfiguration1.StarRadius = EG.GetCentroidBoxSize();
            fmStarCentroidConfiguration1.starCentroidConfiguration1.MinSNR = (int)EG.GetMinimumSNR();
            fmStarCentroidConfiguration1.ShowDialog();

            EG.SetDelayBetweenStarLocations(fmStarCentroidConfiguration1.starCentroidConfiguration1.DelayBetweenLocations);
            EG.SetCentroidBoxSize(fmStarCentroidConfiguration1.starCentroidConfiguration1.StarRadius);
            EG.SetMinimumSNR(fmStarCentroidConfiguration1.starCentroidConfiguration1.MinSNR);
            fmStarCentroidConfiguration1.Dispose();
        }

        /// <summary>
        /// The mount axis is drawn first, at the box centre. The centroid ellipse and crosses
        /// follow only when guiding images are generated and a centroid with nonzero width exists.
        /// </summary>
        private void pictureBoxGuiding_Paint(object sender, PaintEventArgs e)
        {
            // paint mount axis if available
            DrawMountAxis(e, pictureBoxGuiding.Width / 2, pictureBoxGuiding.Height / 2);

            if (!EG.GenerateGuidingImage)
            {
                return;
            }

            // draw the current centroid rectangle    
            object centroid = EG.GetCentroidRectangle();
            if (centroid == null)
            {
                return;
            }
            RectangleF c = (RectangleF)centroid;

            if (c.Width == 0)
            {
                return;
            }

            // The centroid is scaled by the same factor as the guiding image, so it lines up with
            // the enlarged star.
            c.X *= GuidingImageScale;
            c.Y *= GuidingImageScale;
            c.Width *= GuidingImageScale;
            c.Height *= GuidingImageScale;
            e.Graphics.DrawEllipse(PenCentroidRectangle, c);

            // draw the crosses

            Rectangle r;

            // Crosses are 1-pixel bars that stop 10 px short of the centre on each side. With a
            // height of 140, the vertical bars span y 0 to 60 and y 80 to 140, leaving a 20-pixel
            // gap around the centre.
            r = new Rectangle(0, 0, 1, PictureBoxGuidingHeight / 2 - 10);
            r.Offset(PictureBoxGuidingWidth / 2, 0);
            e.Graphics.DrawRectangle(PenGuidingCrosses, r);
            r.Offset(0, PictureBoxGuidingHeight / 2 + 10);
            e.Graphics.DrawRectangle(PenGuidingCrosses, r);

            r = new Rectangle(0, 0, PictureBoxGuidingWidth / 2 - 10, 1);
            r.Offset(0, PictureBoxGuidingHeight / 2);
            e.Graphics.DrawRectangle(PenGuidingCrosses, r);
            r.Offset(PictureBoxGuidingWidth / 2 + 10, 0);
            e.Graphics.DrawRectangle(PenGuidingCrosses, r);
        }

        /// <summary>
        /// Draws the axis at (200, 200), then, when star-find images are generated, the guide
        /// centre marks, the search box, the centroid and the calibration path, all scaled by
        /// ImageScale.
        /// </summary>
        private void pictureBoxLocate_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Point guideCenter;

            // paint mount axis if available
            DrawMountAxis(e, 200, 200);

            if (!EG.GenerateStarFindImage)
            {
                return;
            }

            guideCenter = EG.GetGuideCenter();
            guideCenter.X = (int)(guideCenter.X * ImageScale);
            guideCenter.Y = (int)(guideCenter.Y * ImageScale);

            // A negative guide centre draws nothing more: no search box, centroid or path.
            if (guideCenter.X < 0 || guideCenter.Y < 0)
            {
                return;
            }

            // (0, 0) means no guide centre; the marks are skipped but the rest is still drawn.
            // Each mark is a 20-pixel bar: the vertical ones start at y-23 and y+6, the horizontal
            // ones at x-24 and x+5.
            if (guideCenter.X != 0 || guideCenter.Y != 0)
            {
                Rectangle r;

                r = new Rectangle(0, 0, 1, 20);
                r.Offset(guideCenter.X, guideCenter.Y - 23);
                e.Graphics.DrawRectangle(PenGuideCenterLocation, r);
                r.Offset(0, 29);
                e.Graphics.DrawRectangle(PenGuideCenterLocation, r);

                r = new Rectangle(0, 0, 20, 1);
                r.Offset(guideCenter.X - 24, guideCenter.Y);
                e.Graphics.DrawRectangle(PenGuideCenterLocation, r);
                r.Offset(29, 0);
                e.Graphics.DrawRectangle(PenGuideCenterLocation, r);

            }

            // draw calibration box if necessary
            if (EG.IsCalibratingMount() && AOConfig.UseCalibrationBox)
            {
                Rectangle calibrationBox;

                // The search box is scaled like the image. Its label is drawn 15 px above it, and
                // only when the box's top is more than 20 px down, so the label fits.
                calibrationBox = (Rectangle)EG.GetCalibrationBox();

                Rectangle c = new Rectangle((int)(calibrationBox.Left * ImageScale), (int)(calibrationBox.Top * ImageScale), (int)(calibrationBox.Width * ImageScale), (int)(calibrationBox.Height * ImageScale));
                
                if (c.Width != 0)
                {
                    e.Graphics.DrawRectangle(PenCalibrationRectangle, c);

                    if (c.Y > 20)
                    {
                        e.Graphics.DrawString("Search area", font, Brushes.Yellow, new PointF(c.X, c.Y - 15));
                    }
                }
            }

            // draw the current centroid rectangle    
            object centroid = EG.GetCentroidRectangle();
            if (centroid == null)
            {
                return;
            }
            RectangleF c1 = (RectangleF)centroid;
            RectangleF c2 = new RectangleF(c1.Left * ImageScale, c1.Top * ImageScale, c1.Width * ImageScale, c1.Height * ImageScale);
            if (c2.Width == 0)
            {
                return;
            }
            // The centroid is scaled only in the modes where the image itself was scaled.
            if (EG.IsLocating() || EG.IsCalibratingMount())
            {
                e.Graphics.DrawEllipse(PenCentroidRectangle, c2);
            }
            else
            {
                e.Graphics.DrawEllipse(PenCentroidRectangle, c1);
            }

            // draw the calibration mount movements

            if (EG.IsCalibratingMount() || KeepDisplayingCalibrationSteps)
            {
                // Each step from the second on gets a line back to the previous step and a 6-pixel
                // circle centred on itself.
                if (CalibrationStepsList != null)
                {
                    for (int j = 1; j < CalibrationStepsList.Count; j++)
                    {
                        e.Graphics.DrawLine(PenCentroidRectangle, new Point((int)(CalibrationStepsList[j].x * ImageScale), (int)(CalibrationStepsList[j].y * ImageScale)), new Point((int)(CalibrationStepsList[j - 1].x * ImageScale), (int)(CalibrationStepsList[j - 1].y * ImageScale)));
                        e.Graphics.DrawEllipse(PenCalibrationMovements, CalibrationStepsList[j].x * ImageScale - 3, CalibrationStepsList[j].y * ImageScale - 3, 6, 6);
                    }
                }
            }
        }

        private void starZoom_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Draws RA+ and DEC+ arrows 40 px long from (x, y); screen y grows downward, so an angle
        /// of pi/2 points down. Each head is two 10-pixel strokes at 150 and 210 degrees from the
        /// axis direction. Labels sit about 55 px out, and the DEC+ label's x distance adds half
        /// its text width.
        /// </summary>
        private void DrawMountAxis(PaintEventArgs e, int x, int y)
        {
            if (ShowMountAxis && RAAngle != 0 && DECAngle != 0)
            {
                int scale = 40;
                int arrowScale = 10;

                Pen p1 = new Pen(Color.Purple);

                float x1 = ((float)Math.Cos(RAAngle) * scale) + x;
                float y1 = ((float)Math.Sin(RAAngle) * scale) + y;
                e.Graphics.DrawLine(p1, x, y, x1, y1);

                Pen p3 = new Pen(Color.Pink);

                float x3 = ((float)Math.Cos(DECAngle) * scale) + x;
                float y3 = ((float)Math.Sin(DECAngle) * scale) + y;
                e.Graphics.DrawLine(p3, x, y, x3, y3);

                float x5 = ((float)Math.Cos(Math.PI * 150 / 180 + RAAngle) * arrowScale) + x1;
                float y5 = ((float)Math.Sin(Math.PI * 150 / 180 + RAAngle) * arrowScale) + y1;
                e.Graphics.DrawLine(p1, x1, y1, x5, y5);

                float x6 = ((float)Math.Cos(Math.PI * 210 / 180 + RAAngle) * arrowScale) + x1;
                float y6 = ((float)Math.Sin(Math.PI * 210 / 180 + RAAngle) * arrowScale) + y1;
                e.Graphics.DrawLine(p1, x1, y1, x6, y6);

                e.Graphics.DrawString("RA+", font, Brushes.Purple, 
                    ((float)Math.Cos(RAAngle) * (scale + 15)) + x,
                    ((float)Math.Sin(RAAngle) * (scale + 15)) + y);

                float x7 = ((float)Math.Cos(Math.PI * 150 / 180 + DECAngle) * arrowScale) + x3;
                float y7 = ((float)Math.Sin(Math.PI * 150 / 180 + DECAngle) * arrowScale) + y3;
                e.Graphics.DrawLine(p3, x3, y3, x7, y7);

                float x8 = ((float)Math.Cos(Math.PI * 210 / 180 + DECAngle) * arrowScale) + x3;
                float y8 = ((float)Math.Sin(Math.PI * 210 / 180 + DECAngle) * arrowScale) + y3;
                e.Graphics.DrawLine(p3, x3, y3, x8, y8);

                SizeF s = e.Graphics.MeasureString("DEC+", font);

                e.Graphics.DrawString("DEC+", font, Brushes.Purple,
                    ((float)Math.Cos(DECAngle) * (scale + 4 + (s.Width / 2))) + x,
                    ((float)Math.Sin(DECAngle) * (scale + 15)) + y);

                p1.Dispose();
                p3.Dispose();
            }
        }

        private void pictureBoxLocate_Click(object sender, EventArgs e)
        {
            // The click is converted to image coordinates: at 200% a click at (300, 120) selects
            // (150, 60). It takes effect only while locating.
            MouseEventArgs m = (MouseEventArgs)e;
            if (EG.IsLocating())
            {
                EG.SelectGuidingCenter((int)(m.X / ImageScale), (int)(m.Y / ImageScale));
            }
        }

        /// <summary>
        /// With tabs disabled, any switch goes back to Setup. Guide (index 2) generates only the
        /// guiding image; Locate (index 1) generates only the star-find and centroid images. Setup
        /// leaves the flags unchanged.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!EnableAllTabs)
            {
                tabControl1.SelectedIndex = 0;
            }

            if (tabControl1.SelectedIndex == 2)
            {
                // turn images off
                EG.GenerateGuidingImage = true;
                EG.GenerateStarFindImage = false;
                EG.GenerateCentroidImage = false;
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                // turn images on
                EG.GenerateGuidingImage = false;
                EG.GenerateStarFindImage = true;
                EG.GenerateCentroidImage = true;
            }
        }

        /// <summary>
        /// New parameters from the calibration control go to EG, and the axis overlay is recomputed
        /// from them.
        /// </summary>
        private void aoCalibrationControl_GuidingParametersChanged_1(AOGuiding.AOGuidingParameters parameters)
        {
            EG.ChangeGuideParameters(parameters, false);
            UpdateMountAxis();
        }

        /// <summary>
        /// The user is asked to cover the camera first. EG_NewDarkFrameAvailable later asks to
        /// uncover it.
        /// </summary>
        private void takeDarkFrameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Please cover the camera", "Dark frame", MessageBoxButtons.OK, MessageBoxIcon.None);
            if (!EG.TakeDarkFrame())
            {
                MessageBox.Show("Error while taking dark frame", "Dark frame", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends the opposite of the current check. EG_DarkFrameUsageChanged then sets the check
        /// mark.
        /// </summary>
        private void useDarkFrameCalibrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EG.UseDarkFrame(!useDarkFrameCalibrationToolStripMenuItem.Checked);
        }

        private void calculateCameraDelayToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The selected index is cast straight to CameraTypes, so the item order must match that
        /// enum. Index 0 can connect at once; the other types need Choose first, which
        /// bt_camera_Click follows by enabling Connect.
        /// </summary>
        private void comboBoxCameraSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxCameraSelection.SelectedIndex == 0)
            {
                bt_camera.Enabled = false;
                bt_connect.Enabled = true;
                bt_disconnect.Enabled = false;
            }
            else if (comboBoxCameraSelection.SelectedIndex == 1)
            {
                bt_camera.Enabled = true;
                bt_connect.Enabled = false;
                bt_disconnect.Enabled = false;
            }
            else if (comboBoxCameraSelection.SelectedIndex == 2)
            {
                bt_camera.Enabled = true;
                bt_connect.Enabled = false;
                bt_disconnect.Enabled = false;
            }
            else if (comboBoxCameraSelection.SelectedIndex == 3)
            {
                bt_camera.Enabled = true;
                bt_connect.Enabled = false;
                bt_disconnect.Enabled = false;
            }

            EG.CameraType = (CPP_DS_CapSample.CameraTypes)comboBoxCameraSelection.SelectedIndex;
        }

        /// <summary>
        /// Exposure in milliseconds, limited by the control to 10 to 2000 in steps of 50.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            EG.SetExposureTime((int)numericUpDown1.Value);
        }

        /// <summary>
        /// Index 0 asks for 1x1 and index 1 for 2x2. An accepted mode refreshes the calibration
        /// control from EG. A rejected one resets the box to 1x1 under CodeChange, without sending
        /// 1x1 to the camera.
        /// </summary>
        private void comboBoxBinning_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CodeChange)
            {
                return;
            }

            Boolean accepted = false;

            if (comboBoxBinning.SelectedIndex == 0)
            {
                accepted = EG.SetBinning(1, 1);
            }
            else if (comboBoxBinning.SelectedIndex == 1)
            {
                accepted = EG.SetBinning(2, 2);
            }

            if (accepted)
            {
                aoCalibrationControl.UpdateData(EG.GetGuidingParameters());
            }
            else
            {
                MessageBox.Show("This bin mode was not accepted by the camera");

                CodeChange = true;
                comboBoxBinning.SelectedIndex = 0;
                CodeChange = false;
            }
        }

        private void radioButtonLocate_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxLocateExposure.Enabled = true;
        }

        private void radioButtonCalibrateMount_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxLocateExposure.Enabled = false;
        }

        private void radioButtonCalibrate_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxLocateExposure.Enabled = false;
        }

        /// <summary>
        /// Gain percentage, changed in steps of 10.
        /// </summary>
        private void numericUpDownGain_ValueChanged(object sender, EventArgs e)
        {
            EG.SetGain((int)numericUpDownGain.Value);
        }

        /// <summary>
        /// Toggles centroid calculation in EG and updates the button caption to match.
        /// </summary>
        private void checkBoxAutoPickStar_CheckedChanged(object sender, EventArgs e)
        {
            EG.SetCalculateCentroid(checkBoxAutoPickStar.Checked);

            if (checkBoxAutoPickStar.Checked)
            {
                checkBoxAutoPickStar.Text = "Auto pick star On";
            }
            else
            {
                checkBoxAutoPickStar.Text = "Auto pick star Off";
            }
        }

        /// <summary>
        /// Only OK pushes the profile's drive values to EG and refreshes the axis overlay.
        /// </summary>
        private void buttonCfgMount_Click(object sender, EventArgs e)
        {
            GUIComponents.FormST4Configure fmSTConfigure = new GUIComponents.FormST4Configure();
            if (fmSTConfigure.ShowDialog() == DialogResult.OK)
            {
                UpdateDriveValues();
                UpdateMountAxis();
            }
            fmSTConfigure.Dispose();
        }

        /// <summary>
        /// Order on close: configuration saved, rotator disconnected, guiding parameters saved from
        /// EG, and EG closed last, so GetGuidingParameters still runs before EG.Close.
        /// </summary>
        private void FormAOControlUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            GUIComponents.ConfigurationManagement.Save();

            rotator1.Disconnect();

            GUIComponents.AOCalibration.SaveFile(ConfigFilePath, EG.GetGuidingParameters());
            EG.Close();

            Cursor = Cursors.Default;
        }

        private void bt_connectMaxim_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            ConnectMaxim();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// If MaxAuto is no longer connected, Connect is re-enabled and refresh disabled; the
        /// connect button's text is left as it was.
        /// </summary>
        private void bt_refreshMaxim_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            if (!MaxAuto.RefreshStatus())
            {
                bt_connectMaxim.Enabled = true;
                bt_refreshMaxim.Enabled = false;
            }

            Cursor = Cursors.Default;
        }

        private void aoCalibrationControl_DitherNow()
        {
            EG.DitherNow();
        }

        /// <summary>
        /// Toggles noise reduction in EG and updates the caption to match.
        /// </summary>
        private void checkBoxNoiseReduction_CheckedChanged(object sender, EventArgs e)
        {
            EG.SetNoiseReduction(checkBoxNoiseReduction.Checked);
            if (checkBoxNoiseReduction.Checked)
            {
                checkBoxNoiseReduction.Text = "Noise Reduction On";
            }
            else
            {
                checkBoxNoiseReduction.Text = "Noise Reduction Off";
            }
        }

        /// <summary>
        /// Shows the change log dialog modally and disposes it afterwards.
        /// </summary>
        private void bt_changeLog_Click(object sender, EventArgs e)
        {
            LogAlteracoes log = new LogAlteracoes();
            log.ShowDialog();
            log.Dispose();
        }

        /// <summary>
        /// Refuses while the AO is connected. Otherwise, after confirmation and file choice, it
        /// runs firmupgrade.bat from the startup folder with the chosen file path in quotes. It
        /// waits up to 15 s; more than 14 s elapsed counts as a timeout, and exit code 1000 is the
        /// only result reported as success.
        /// </summary>
        private void bt_upgrade_Click(object sender, EventArgs e)
        {
            if (EG.GetAOStatus())
            {
                MessageBox.Show("This operation must be done with the AO unit disconnected from the application.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show("This option allows you to upgrade the SteadyStar firmware. Please read the manual for proper upgrade setup. \n Do you want to proceed?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Process p = new Process();
                    p.StartInfo.FileName = System.Windows.Forms.Application.StartupPath + "\\firmupgrade.bat";
                    p.StartInfo.WorkingDirectory = System.Windows.Forms.Application.StartupPath;
                    p.StartInfo.Arguments = "\"" + openFileDialog1.FileName + "\"";
                    p.Start();
                    DateTime start = DateTime.Now;

                    p.WaitForExit(15000);

                    if ((DateTime.Now - start).TotalSeconds > 14)
                    {
                        MessageBox.Show("The operation did not finish within the expected time limit");
                    }
                    else
                    {
                        if (p.ExitCode == 1000)
                        {
                            MessageBox.Show("The upgrade is complete. Please disconnect the SteadyStar USB cable and reconnect it");
                        }
                        else
                        {
                            MessageBox.Show("The upgrade failed.");
                        }
                    }
                    p.Dispose();
                }
            }
        }

        /// <summary>
        /// Declining the cover prompt stops here; errors from EG.CreateHotPixelMap are shown. The
        /// pixel count arrives later through EG_NewHotPixelMapAvailable.
        /// </summary>
        private void toolStripMenuItemCreateHotPixelMap_Click(object sender, EventArgs e)
        {            
            if (MessageBox.Show("Please cover the camera.\nExposure time should be around 2000ms.\nDo you wish to proceed?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            try
            {
                EG.CreateHotPixelMap();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void useHotPixelMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sends the opposite of the current check; EG_HotPixelMapUsageChanged sets the mark.
            EG.UseHotPixelMap(!useHotPixelMapToolStripMenuItem.Checked);
        }

        private void saveHotPixelMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog opens in the HotPixelMaps folder created at Load; save errors from EG are
            // shown.
            saveFileDialogHotPixel.InitialDirectory = hotPixelPath;

            if (saveFileDialogHotPixel.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    EG.SaveHotPixelMap(saveFileDialogHotPixel.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void loadHotPixelMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens in the same HotPixelMaps folder; load errors from EG are shown.
            openFileDialog2.InitialDirectory = hotPixelPath;

            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    EG.LoadHotPixelMap(openFileDialog2.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Maps the five zoom entries to scales. The new scale applies from the next locating frame
        /// and paint.
        /// </summary>
        private void comboBoxZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxZoom.SelectedIndex == 0)
            {
                ImageScale = 4.0f;
            }
            else if (comboBoxZoom.SelectedIndex == 1)
            {
                ImageScale = 3.0f;
            }
            else if (comboBoxZoom.SelectedIndex == 2)
            {
                ImageScale = 2.0f;
            }
            else if (comboBoxZoom.SelectedIndex == 3)
            {
                ImageScale = 1.0f;
            }
            else if (comboBoxZoom.SelectedIndex == 4)
            {
                ImageScale = 0.5f;
            }
        }

        /// <summary>
        /// Toggles the ASCOM mount connection; a failed connect shows an error and stops. The
        /// button labels follow the resulting state, mount data is reread without a dialog, and the
        /// rotator refreshes its telescope data.
        /// </summary>
        private void bt_MountASCOMConnect_Click(object sender, EventArgs e)
        {
            if (AscomMount.Connected)
            {
                AscomMount.Connected = false;
            }
            else
            {
                try
                {
                    AscomMount.Connected = true;
                }
                catch
                {
                    MessageBox.Show("Unable to connect to Mount", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            if (AscomMount.Connected)
            {
                bt_MountASCOMConnect.Text = "Disconnect";
                bt_MountASCOMRefresh.Enabled = true;
            }
            else
            {
                bt_MountASCOMConnect.Text = "Connect";
                bt_MountASCOMRefresh.Enabled = false;
            }

            this.RefreshMountStatus(false);
            rotator1.RefreshTelescopeData();
        }

        /// <summary>
        /// Same relabelling and refresh as after connecting, without changing the connection.
        /// </summary>
        private void bt_MountASCOMRefresh_Click(object sender, EventArgs e)
        {
            if (AscomMount.Connected)
            {
                bt_MountASCOMConnect.Text = "Disconnect";
                bt_MountASCOMRefresh.Enabled = true;
            }
            else
            {
                bt_MountASCOMConnect.Text = "Connect";
                bt_MountASCOMRefresh.Enabled = false;
            }

            this.RefreshMountStatus(false);
            rotator1.RefreshTelescopeData();
        }

        /// <summary>
        /// A new rotator angle is reread into the mount data, and the axis overlay is recomputed.
        /// </summary>
        private void rotator1_RotatorHasNewAngle()
        {
            this.RefreshMountStatus(false);
            UpdateMountAxis();
        }

        private void numericUpDownDeclination_ValueChanged(object sender, EventArgs e)
        {
            if (CodeChange)
            {
                return;
            }

            // The typed declination becomes curDEC. RefreshMountStatus then replaces it with the
            // mount's value when the mount is connected, and sends the result to EG.
            curDEC = (float)numericUpDownDeclination.Value;

            RefreshMountStatus(false);
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CodeChange)
            {
                return;
            }

            // Combo index to pier side, the reverse of the mapping in RefreshMountStatus.
            if (comboBoxSideOfPier.SelectedIndex == 0)
            {
                curSideOfPier = ASCOM.Interface.PierSide.pierUnknown;
            }

            if (comboBoxSideOfPier.SelectedIndex == 1)
            {
                curSideOfPier = ASCOM.Interface.PierSide.pierEast;
            }

            if (comboBoxSideOfPier.SelectedIndex == 2)
            {
                curSideOfPier = ASCOM.Interface.PierSide.pierWest;
            }

            RefreshMountStatus(false);
            UpdateMountAxis();
        }

        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            if (CodeChange)
            {
                return;
            }

            // The typed angle is used unless a connected rotator supplies its own.
            curRotation = (float)numericUpDownAngle.Value;

            RefreshMountStatus(false);
            UpdateMountAxis();
        }

        /// <summary>
        /// On rotator connection, mount data and the axis overlay are refreshed.
        /// </summary>
        private void rotator1_RotatorIsConnected()
        {
            this.RefreshMountStatus(false);
            rotator1_RotatorHasNewAngle();
            UpdateMountAxis();
        }

        private void rotator1_BeforeRotatorConnection()
        {
            LoadRotatorConfiguration();
        }

        /// <summary>
        /// Only the guiding view is invalidated; the Locate view shows the change on its next
        /// repaint.
        /// </summary>
        private void aoCalibrationControl_ShowMountAxis(bool show)
        {
            ShowMountAxis = show;
            pictureBoxGuiding.Invalidate();
        }

        /// <summary>
        /// Angles are read from EG in radians, then the guiding view repaints.
        /// </summary>
        private void UpdateMountAxis()
        {
            RAAngle = EG.GetRAPlusAxisAngle();
            DECAngle = EG.GetDECPlusAxisAngle();
            pictureBoxGuiding.Invalidate();
        }

        /// <summary>
        /// Pushes the current profile's mount calibration, settle, delay, inversion and error
        /// values to EG. A null profile sends nothing, and errors are shown rather than thrown, so
        /// callers carry on.
        /// </summary>
        private void UpdateDriveValues()
        {
            try
            {
                GUIComponents.DataSetConfigurations.ProfileRow rowp = GUIComponents.ConfigurationManagement.GetCurrentProfile();
                if (rowp != null)
                {
                    EG.SetMountParameters(rowp.RACalTime, rowp.DECCalTime, rowp.ActvLvl, rowp.RASettleLvl, rowp.DECSettleLvl, rowp.DelayBetweenMountBumps, rowp.InvertDEC, rowp.InvertRA, rowp.MountGuideType, rowp.ParallelError, rowp.OrthogonalError);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not load mount configuration: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Refuses while the temperature reads -273.0, which RefreshTemperature treats as unknown.
        /// Otherwise the button text picks the command: "Keep warm" sends WarmUp(true) and switches
        /// to "Keep cool", and the reverse.
        /// </summary>
        private void bt_Warmup_Click(object sender, EventArgs e)
        {
            RefreshTemperature();
            float temp = EG.GetTemperature();
            if (temp == -273.0f)
            {
                MessageBox.Show("Current temperature is unknow, so command was rejected", "Error");
                return;
            }

            if (bt_Warmup.Text == "Keep warm")
            {
                EG.WarmUp(true);
                bt_Warmup.Text = "Keep cool";
            }
            else
            {
                EG.WarmUp(false);
                bt_Warmup.Text = "Keep warm";
            }
        }

        private void bt_refreshTemperature_Click(object sender, EventArgs e)
        {
            RefreshTemperature();
        }

        /// <summary>
        /// An unknown reading of -273.0 shows "----" and disables warm-up. Otherwise Celsius and
        /// Fahrenheit are shown with invariant formatting: 20.0 gives "20.0 ºC   68.0 ºF".
        /// </summary>
        private void RefreshTemperature()
        {
            float temp = EG.GetTemperature();
            if (temp == -273.0f)
            {
                textBoxTemperature.Text = "----";
                bt_Warmup.Enabled = false;
            }
            else
            {
                float tempF = 1.8f * temp + 32;

                textBoxTemperature.Text = temp.ToString("F1", System.Globalization.CultureInfo.InvariantCulture) + " ºC   " + tempF.ToString("F1", System.Globalization.CultureInfo.InvariantCulture) + " ºF";
            }
        }

        private void rotator1_BeforeDeRotation()
        {
           
        }

        /// <summary>
        /// Fills the rotator's telescope data from the ASCOM mount. Without a connected mount,
        /// every flag is cleared and Mount set to null. A failed RA/DEC read clears every flag and
        /// returns before Mount is set. Failed altitude/azimuth or site reads clear only their own
        /// flag.
        /// </summary>
        private void rotator1_RequestTelescopeInfo()
        {
            if ((AscomMount == null) || !AscomMount.Connected)
            {
                rotator1.HasAllTelescopeData = false;
                rotator1.HasLatLongInfo = false;
                rotator1.HasRADECInfo = false;
                rotator1.Mount = null;
                return;
            }
            else
            {
                try 
                {
                    rotator1.RA = (float)AscomMount.RA;
                    rotator1.DEC = (float)AscomMount.DEC;
                    rotator1.HasRADECInfo = true;
                }
                catch 
                {
                    rotator1.HasAllTelescopeData = false;
                    rotator1.HasLatLongInfo = false;
                    rotator1.HasRADECInfo = false;
                    return;
                }

                // these parameters must not be used by derotation
                try
                {
                    rotator1.Altitude = (float)AscomMount.Altitude;
                    rotator1.Azimuth = (float)AscomMount.Azimuth;
                    rotator1.HasAllTelescopeData = true;
                }
                catch
                {
                    rotator1.HasAllTelescopeData = false;
                }

                try
                {
                    // Both coordinates of the site are read before they count as known.
                    rotator1.Latitude = (float)AscomMount.Latitude;
                    rotator1.Longitude = (float)AscomMount.Longitude;
                    rotator1.HasLatLongInfo = true;
                }
                catch
                {
                    rotator1.HasLatLongInfo = false;
                }

                if (this.AscomMount != null)
                {
                    rotator1.Mount = AscomMount;
                }
            }

        }

        private void saveDarkFrameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog opens in the Darks folder created at Load; save errors from EG are shown.
            saveFileDialogDarkFrame.InitialDirectory = darksFilePath;

            if (saveFileDialogDarkFrame.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    EG.SaveDarkFrame(saveFileDialogDarkFrame.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void loadDarkFrameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens in the same Darks folder; load errors from EG are shown.
            openFileDialogDarkFrame.InitialDirectory = darksFilePath;

            if (openFileDialogDarkFrame.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    EG.LoadDarkFrame(openFileDialogDarkFrame.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Forwards the calibration control's auto-save choice for the guide log to EG.
        /// </summary>
        private void aoCalibrationControl_AutoSaveGuideLog(bool save)
        {
            EG.SetAutoSaveGuideLog(save);
        }

        private void rotator1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Tells EG whether de-rotation is running, on start and on stop.
        /// </summary>
        private void rotator1_DeRotationStart()
        {
            EG.SetDerotationState(true);
        }

        private void rotator1_DeRotationStop()
        {
            EG.SetDerotationState(false);
        }

        /// <summary>
        /// Sorts the latest calibration steps in place by date, ascending, so the Locate view joins
        /// them in time order.
        /// </summary>
        private void RefreshCalibrationData()
        {
            List<CPP_DS_CapSample.CalibrationStep> lst = EG.GetLastCalibrationSteps();

            lst.Sort(delegate(CPP_DS_CapSample.CalibrationStep step1, CPP_DS_CapSample.CalibrationStep step2)
            {
                return Comparer<float>.Default.Compare(step1.date, step2.date);
            });

            CalibrationStepsList = lst;
        }

        /// <summary>
        /// Looks up the pixel size for the chosen index, sends it to EG, and stores the index in
        /// AOConfig, where the Load handler restores it.
        /// </summary>
        private void comboBoxBoxSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CodeChange)
            {
                return;
            }

            GetGuideBoxSize(comboBoxBoxSize.SelectedIndex);
            EG.SetGuidingBoxSize(GuideBoxSize);
            AOConfig.TrackBoxSize = comboBoxBoxSize.SelectedIndex;
        }

        /// <summary>
        /// Maps box indices 0 to 3 to 40, 80, 100 and 140 pixels, with anything else giving 140. It
        /// stores the result in GuideBoxSize as well as returning it.
        /// </summary>
        private int GetGuideBoxSize(int index)
        {
            switch (index)
            {
                case 0:
                    GuideBoxSize = 40;
                    break;
                case 1:
                    GuideBoxSize = 80;
                    break;
                case 2:
                    GuideBoxSize = 100;
                    break;
                case 3:
                    GuideBoxSize = 140;
                    break;
                default:
                    GuideBoxSize = 140;
                    break;
            }
            return GuideBoxSize;
        }
    }
}
