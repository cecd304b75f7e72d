/*
 * Manages one guiding session for the Engine partial class. Init allocates the tracker state, the
 * capture interface and the error-trend buffers on the unmanaged heap and opens the pipe client;
 * most other methods return early or throw while that state is missing. Connect builds a native
 * driver block for the chosen camera type, opens a managed Driver on it, registers the driver
 * under a handle and starts capture on the tracker; Disconnect stops capture before closing and
 * freeing the driver. NewBuffer turns the tracker's latest frame into the requested bitmaps and
 * raises events, and while guiding it appends each frame's errors to the trend buffers that
 * SaveGuideLog writes out. The other methods start locating, calibration and guiding through
 * Sample_Utils, copy parameter sets into the tracker's memory, derive the mount axis angles from
 * the calibration, and move dark frames (FITS) and hot-pixel maps (XML) in and out.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using AOCameraDrivers;
using AOGuiding;
using AOUtils;
using CALDAFEN.Utils;
using ManagedUnmanaged;
using ZENMETIXVideoCapture;

namespace CPP_DS_CapSample
{
    /// <summary>
    /// The other half of Engine: starting the tracker and its pipe, the camera, the actions
    /// (locate, calibrations, guiding, dark frame and hot-pixel map) and the images built from
    /// each new buffer.
    /// </summary>
    public partial class Engine
    {
        /// <summary>How the mount is guided; the profile stores these values.</summary>
        public enum GuideType
        {
            MOUNT_GUIDE_ST4 = 0,
            MOUNT_GUIDE_ASCOM = 1
        }

        /// <summary>
        /// Capacity of TrendX and TrendY in floats. Once TrendCurrentPos reaches it,
        /// LogGuidingFrame stops recording, so a longer run keeps only its first 100000 errors.
        /// </summary>
        private const int TrendLength = 100000;
        /// <summary>
        /// Passed back to the ASCOM chooser so the last choice is preselected; an empty result
        /// counts as no camera chosen.
        /// </summary>
        private string ascomCameraProgID = "";
        /// <summary>
        /// The -1 start differs from any real first point other than exactly (-1, -1), so the first
        /// frame with a guide centre raises SelectedGuideCenterChanged.
        /// </summary>
        private float lastGuideCenterX = -1, lastGuideCenterY = -1;
        /// <summary>
        /// Top-left corner, in frame pixels, of the last guiding crop. GuidingImage sets it and
        /// GetCentroidRectangle uses it to shift boxes into guiding-image coordinates. It goes
        /// negative when the box hangs off the frame.
        /// </summary>
        private int guideImageLeft, guideImageTop;

        /// <summary>
        /// Allocates the tracker's state and the capture interface with its pipe server, and
        /// connects the pipe client whose messages reach NewMessageFromPipeServer.
        /// </summary>
        public unsafe void Init()
        {
            // Memory from the unmanaged heap does not move, so the pointer stays valid across
            // Sample_Utils calls. AllocHGlobal leaves the contents undefined, which is why a
            // default struct is written before any field is set.
            tracking = (Tracking*)Marshal.AllocHGlobal(sizeof(Tracking));
            *tracking = new Tracking();
            // ExposureTime is in milliseconds, as SetExposureTime shows, and Gain is in percent,
            // as SetGain states.
            tracking->ExposureTime = 250;
            tracking->Gain = 100;
            tracking->BinX = tracking->BinY = 1;
            tracking->LocateMinSig = 10;
            tracking->CentroidBoxSize = 10;
            tracking->GuidingBoxSize = 140;
            tracking->Parameters.BinX = tracking->Parameters.BinY = 1;
            // Starting gains of 0.1 per axis and a minimum correction of 0.3;
            // ChangeGuideParameters overwrites them with a profile's values.
            tracking->Parameters.GainX = tracking->Parameters.GainY = 0.1f;
            tracking->Parameters.MinimumCorrenction = 0.3f;

            // The capture interface gets the same allocate-then-default treatment as the tracking
            // block.
            CI = (CaptureInterface2*)Marshal.AllocHGlobal(sizeof(CaptureInterface2));
            *CI = new CaptureInterface2();
            Module1.AllocateManagedHandle(&CI->Managed);
            // Recovers the handle that AllocateManagedHandle stored in CI; setting Target attaches
            // the managed interface object to it.
            GCHandle managed = GCHandle.FromIntPtr((IntPtr)CI->Managed.Handle);
            managed.Target = new ManagedUnmanagedInterface();

            // Each buffer holds 100000 floats (400000 bytes). Only the first TrendCurrentPos
            // entries are valid.
            TrendX = (float*)Marshal.AllocHGlobal(TrendLength * sizeof(float));
            TrendY = (float*)Marshal.AllocHGlobal(TrendLength * sizeof(float));
            TrendCurrentPos = 0;

            // The handler is attached before Connect, so no message can arrive without a receiver.
            pipeClient = new PipeClient();
            pipeClient.PipeName = @"\\.\pipe\AONamedPipe";
            pipeClient.MessageReceived += new PipeClient.MessageReceivedHandler(NewMessageFromPipeServer);
            pipeClient.Connect();

            isAOFirstConnection = true;
        }

        #region Camera

        /// <summary>
        /// Chooses the camera of the current type: the device and format of a video camera, the
        /// ASCOM driver, or a Starlight Xpress camera present.
        /// </summary>
        public unsafe bool ChooseCamera(IWin32Window owner)
        {
            // The return value tells whether a usable camera of the current type is now chosen.
            switch (CameraType)
            {
                case CameraTypes.VideoDevice:
                    // Created once and reused, so the device and format picked earlier are kept on
                    // the next call.
                    if (VideoCapture == null)
                        VideoCapture = CamInterface.Create();
                    using (FormCameraConfiguration form = new FormCameraConfiguration())
                    {
                        form.Init(VideoCapture);
                        form.ShowDialog(owner);
                    }
                    // Success is judged after the dialog closes, by whether a camera is now set.
                    return VideoCapture->DS.Camera != null;
                case CameraTypes.ASCOM_CAMERA:
                    ascomCameraProgID = ASCOM.DriverAccess.Camera.Choose(ascomCameraProgID);
                    return !string.IsNullOrEmpty(ascomCameraProgID);
                case CameraTypes.LODESTAR:
                    nint handle;
                    // Only a probe. The camera is opened and closed again right away; a 0 result
                    // means none was found. The real open happens in Connect.
                    if (Devices.SX.sxOpen(out handle) == 0)
                        return false;
                    Devices.SX.sxClose(handle);
                    return true;
                // Any other type, which Connect opens through the SSAG driver, needs no choice.
                default:
                    return true;
            }
        }

        /// <summary>Connects the camera chosen and starts its tracker thread.</summary>
        public unsafe bool Connect()
        {
            // Connect needs Init to have run.
            if (tracking == null)
                return false;
            // Connecting again first stops the running capture and releases the previous driver.
            Disconnect();
            Driver driver;
            switch (CameraType)
            {
                case CameraTypes.VideoDevice:
                    if (VideoCapture == null || VideoCapture->DS.Camera == null)
                        return false;
                    // For a video camera the block is a bare CameraDriver. For the other types
                    // CameraDriverObj points at the Base member inside a larger struct.
                    // FreeCameraDriver frees through CameraDriverObj, which equals the block's
                    // address only while Base is the struct's first field.
                    CameraDriverObj = (CameraDriver*)Marshal.AllocHGlobal(sizeof(CameraDriver));
                    *CameraDriverObj = new CameraDriver();
                    driver = new VideoCamera(VideoCapture);
                    break;
                case CameraTypes.ASCOM_CAMERA:
                    ASCOMCamera = (ASCOMCameraDriver*)Marshal.AllocHGlobal(sizeof(ASCOMCameraDriver));
                    *ASCOMCamera = new ASCOMCameraDriver();
                    CameraDriverObj = &ASCOMCamera->Base;
                    driver = new AOCameraDrivers.ASCOMCamera(ascomCameraProgID);
                    break;
                case CameraTypes.LODESTAR:
                    SXCamera = (LodeStarDriver*)Marshal.AllocHGlobal(sizeof(LodeStarDriver));
                    *SXCamera = new LodeStarDriver();
                    CameraDriverObj = &SXCamera->Base;
                    driver = new LodeStarCamera();
                    break;
                default:
                    SSAGCamera = (SSAGDriver*)Marshal.AllocHGlobal(sizeof(SSAGDriver));
                    *SSAGCamera = new SSAGDriver();
                    CameraDriverObj = &SSAGCamera->Base;
                    driver = new SSAGCamera();
                    break;
            }
            bool open;
            try
            {
                // An exception while opening counts as a failed open; its message is traced.
                open = driver.Open(CameraDriverObj);
            }
            catch (Exception e)
            {
                Trace.WriteLine("Camera not opened: " + e.Message);
                open = false;
            }
            if (!open)
            {
                // Releasing the block and nulling the pointers here means a later Disconnect finds
                // CameraDriverObj null and does not close a driver that never opened.
                FreeCameraDriver();
                return false;
            }
            // Registers the managed driver so the native block can refer to it. Disconnect,
            // CameraName and CallCameraPropertiesPages all look it up again through FromHandle.
            CameraDriverObj->Handle = Sample_Utils.AddHandle(driver);
            tracking->BinX = tracking->BinY = 1;
            // Binning returns to 1 and any earlier dark frame is marked invalid, since it was
            // taken with the previous camera or settings.
            tracking->IsDarkFrameValid = false;
            return Sample_Utils.StartCapture(tracking, CI, driver);
        }

        /// <summary>Stops the tracker thread and closes the camera.</summary>
        public unsafe void Disconnect()
        {
            if (tracking == null)
                return;
            // Capture stops first, so the tracker thread no longer uses the driver when it is
            // closed and its memory freed.
            Sample_Utils.StopCapture(tracking);
            if (CameraDriverObj == null)
                return;
            Driver driver = Sample_Utils.FromHandle<Driver>(CameraDriverObj->Handle);
            // Even when no driver is found for the handle, the handle and the native block are
            // still released.
            if (driver != null)
                driver.Close();
            Sample_Utils.FreeHandle(CameraDriverObj->Handle);
            FreeCameraDriver();
        }

        private unsafe void FreeCameraDriver()
        {
            Marshal.FreeHGlobal((IntPtr)CameraDriverObj);
            CameraDriverObj = null;
            // These typed pointers alias the block just freed, so all of them are cleared with it.
            SSAGCamera = null;
            ASCOMCamera = null;
            SXCamera = null;
        }

        /// <summary>The camera's own settings: a video camera's device and format, or the ASCOM driver's setup.</summary>
        public unsafe void CallCameraPropertiesPages()
        {
            // A video camera needs only VideoCapture. The ASCOM setup dialog comes from the opened
            // driver, so it needs a connected camera. Other types show nothing.
            if (CameraType == CameraTypes.VideoDevice && VideoCapture != null)
            {
                using (FormCameraConfiguration form = new FormCameraConfiguration())
                {
                    form.Init(VideoCapture);
                    form.ShowDialog();
                }
            }
            else if (CameraType == CameraTypes.ASCOM_CAMERA && CameraDriverObj != null)
            {
                Sample_Utils.FromHandle<AOCameraDrivers.ASCOMCamera>(CameraDriverObj->Handle).SetupDialog();
            }
        }

        public unsafe void SetExposureTime(int milliseconds)
        {
            if (tracking != null)
                tracking->ExposureTime = milliseconds;
        }

        /// <summary>The gain in percent.</summary>
        public unsafe void SetGain(int gain)
        {
            if (tracking != null)
                tracking->Gain = gain;
        }

        #endregion

        #region New buffer

        /// <summary>
        /// Builds the images that the Generate flags ask for from the tracker's last frame, and
        /// raises the image events, the guide log while guiding, and NewBufferReceived.
        /// </summary>
        public unsafe void NewBuffer()
        {
            // Image is 0 until the tracker has delivered a frame, so nothing is built or raised
            // before then.
            if (tracking == null || tracking->Image == 0)
                return;
            int width = tracking->ImageWidth, height = tracking->ImageHeight;
            if (GenerateStarFindImage)
                raise_NewLocatingImageAvailable(GetImage(width, height, tracking->Image));
            if (GenerateGuidingImage)
                raise_NewGuidingImageAvailable(GuidingImage(width, height));
            if (GenerateCentroidImage && tracking->UsePoint != 0)
            {
                // With CentroidBoxSize 10 the size is 20, and the crop starts 10 pixels left of
                // and above the centroid. The & ~3 rounds the width down to a multiple of 4: 20
                // stays 20, while a box size of 5 gives 10, cropped as 8. A box size under 2
                // counts as 2, so the smallest crop is 4 pixels.
                int size = 2 * Math.Max(tracking->CentroidBoxSize, 2);
                raise_NewZoomImageAvailable(Crop(width, height, (int)tracking->Centroid.x - size / 2, (int)tracking->Centroid.y - size / 2, size & ~3));
            }
            if (tracking->Interface != 0)
            {
                float x = Interop.GetPointX(tracking->Interface), y = Interop.GetPointY(tracking->Interface);
                // The event fires only when the point moves, not on every frame.
                if (x != lastGuideCenterX || y != lastGuideCenterY)
                {
                    lastGuideCenterX = x;
                    lastGuideCenterY = y;
                    raise_SelectedGuideCenterChanged(x, y);
                }
            }
            // Only frames with a star are logged, and only while guiding.
            if (IsGuiding() && tracking->UsePoint != 0)
                LogGuidingFrame();
            // Raised last, after all image and log events of this frame.
            raise_NewBufferReceived();
        }

        /// <summary>The guiding box around the guide centre (or the star), as the guiding image.</summary>
        private unsafe Bitmap GuidingImage(int width, int height)
        {
            int size = tracking->GuidingBoxSize;
            // Integer division gives the frame centre as the last fallback: 640 by 480 gives 320,
            // 240. A set guide centre wins, then the star position.
            float cx = width / 2, cy = height / 2;
            if (tracking->Interface != 0)
            {
                cx = Interop.GetPointX(tracking->Interface);
                cy = Interop.GetPointY(tracking->Interface);
            }
            else if (tracking->UsePoint != 0)
            {
                cx = Interop.GetPointX(tracking->UsePoint);
                cy = Interop.GetPointY(tracking->UsePoint);
            }
            // With cx 320 and the default size of 140, left is 250, so the crop covers columns 250
            // to 389.
            guideImageLeft = (int)cx - size / 2;
            guideImageTop = (int)cy - size / 2;
            return Crop(width, height, guideImageLeft, guideImageTop, size);
        }

        /// <summary>A square of the frame; what lies outside the frame is black.</summary>
        private unsafe Bitmap Crop(int width, int height, int left, int top, int size)
        {
            byte[] crop = new byte[size * size];
            // The frame is read as one byte per pixel, with rows width bytes apart.
            byte* image = (byte*)tracking->Image;
            for (int y = 0; y < size; y++)
                for (int x = 0; x < size; x++)
                    if (left + x >= 0 && left + x < width && top + y >= 0 && top + y < height)
                        crop[y * size + x] = image[(top + y) * width + left + x];
            // fixed pins the array while GetImage reads it; the pointer is valid only inside this
            // block.
            fixed (byte* b = crop)
                return GetImage(size, size, (IntPtr)b);
        }

        /// <summary>The 14 guide-log values of the last frame; the errors also go to the trend buffers.</summary>
        private unsafe void LogGuidingFrame()
        {
            float errorX = GetLastErrorX(), errorY = GetLastErrorY();
            // Binning below 1 counts as 1, so a zero bin value cannot zero the unbinned errors.
            int binX = Math.Max(tracking->BinX, 1), binY = Math.Max(tracking->BinY, 1);
            // Errors are appended until the buffer is full; StartGuiding sets the position back to
            // 0.
            if (TrendCurrentPos < TrendLength)
            {
                TrendX[TrendCurrentPos] = errorX;
                TrendY[TrendCurrentPos] = errorY;
                TrendCurrentPos++;
            }
            float stdDevX = GetLastStdDevX(), stdDevY = GetLastStdDevY();
            // In order: the errors, the star position, the errors times binning, the corrections,
            // the average errors, the standard deviations, their combined value sqrt(sx² + sy²),
            // and the total error. Errors of 3 and 4 give a total of 5.
            raise_LogAvailable(errorX, errorY, Interop.GetPointX(tracking->UsePoint), Interop.GetPointY(tracking->UsePoint),
                errorX * binX, errorY * binY, tracking->CorrectionX, tracking->CorrectionY,
                tracking->AverageErrorX, tracking->AverageErrorY, stdDevX, stdDevY,
                (float)Math.Sqrt(stdDevX * stdDevX + stdDevY * stdDevY), (float)Math.Sqrt(errorX * errorX + errorY * errorY));
        }

        /// <summary>
        /// The centroid box around the star, boxed as a RectangleF: in frame pixels, or in the
        /// guiding image's when only that image is made. Empty when no star is found.
        /// </summary>
        public unsafe object GetCentroidRectangle()
        {
            // null means Init has not run; RectangleF.Empty means no star is found.
            if (tracking == null)
                return null;
            if (tracking->UsePoint == 0)
                return RectangleF.Empty;
            // r is half the box. A CentroidBoxSize of 10 gives a 20 by 20 box centred on the
            // centroid, the same width as the zoom crop in NewBuffer.
            float r = Math.Max(tracking->CentroidBoxSize, 2);
            RectangleF box = new RectangleF(tracking->Centroid.x - r, tracking->Centroid.y - r, 2 * r, 2 * r);
            // The shift applies only when the guiding image is the one shown. A centroid at 330,
            // 250 with the crop at 250, 170 puts the box origin at 70, 70.
            if (GenerateGuidingImage && !GenerateStarFindImage)
                box.Offset(-guideImageLeft, -guideImageTop);
            return box;
        }

        public unsafe bool MoveGuidingCenter(int x, int y)
        {
            if (tracking == null)
                return false;
            // SetPoint writes the new centre into Interface, which NewBuffer and GuidingImage then
            // read as the guide centre.
            Sample_Utils.Tracker.SetPoint(ref tracking->Interface, x, y);
            return true;
        }

        #endregion

        #region Actions

        /// <summary>
        /// Starts what the type asks: 0 locating the star, 1 the AO calibration, 2 the mount
        /// calibration. False when no camera is connected.
        /// </summary>
        public unsafe bool StartLocate(int type)
        {
            // A zero Tracker means capture has not been started, so nothing can run.
            if (tracking == null || tracking->Tracker == 0)
                return false;
            CurStarLocationType = (StarLocationType)type;
            // AbortLocate turns the locating images off; each action started here shows them again.
            GenerateStarFindImage = true;
            GenerateCentroidImage = true;
            if (type == LOCATE_LOCATING)
            {
                // Drops any guide centre set earlier; GuidingImage then falls back to the star or
                // the frame centre.
                if (tracking->AutoCalculateGuideCenter)
                    tracking->Interface = 0;
                Sample_Utils.StartLocate(tracking);
                raise_StartStarLocate();
                return true;
            }
            // Only the AO calibration needs the AO unit. Any type other than locating and AO
            // calibration takes the mount-calibration path.
            if (type == LOCATE_CALIBRATION && !GetAOStatus())
                throw new Exception("The AO unit is not connected");
            // The event argument is true for the AO calibration and false for the mount
            // calibration.
            raise_CalibrationStart(type == LOCATE_CALIBRATION);
            return Sample_Utils.StartCalibration(tracking, type == LOCATE_CALIBRATION);
        }

        /// <summary>Starts guiding; it throws with the reason when guiding cannot start.</summary>
        public unsafe bool StartGuiding()
        {
            // The checks run in order (camera, star, AO calibration), and each message tells the
            // user what to do first.
            if (tracking == null || tracking->Tracker == 0)
                throw new Exception("No camera connected");
            if (tracking->UsePoint == 0)
                throw new Exception("No guide star found. Locate a star before guiding.");
            if (!tracking->Parameters.IsAOCalibrated)
                throw new Exception("The AO unit is not calibrated. Calibrate it before guiding.");
            if (AutoHomeStartGuiding)
                SoftResetAO();
            // Clearing the trend makes the log and the saved CSV cover only this run.
            TrendCurrentPos = 0;
            return Sample_Utils.StartGuide(tracking);
        }

        /// <summary>With auto-save on, writes the errors of the last guiding run to a CSV file in the guide-log folder.</summary>
        public unsafe void SaveGuideLog()
        {
            // No file is written when no frame was logged.
            if (tracking == null || !tracking->AutoSaveGuideLog || TrendCurrentPos == 0)
                return;
            // Personal is the user's Documents folder; CreateDirectory does nothing when the
            // folder already exists.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dravonix SteadyStar\\Guide logs\\";
            Directory.CreateDirectory(folder);
            string[] x = new string[TrendCurrentPos], y = new string[TrendCurrentPos];
            for (int i = 0; i < TrendCurrentPos; i++)
            {
                x[i] = Math.Round(TrendX[i], 4).ToString();
                y[i] = Math.Round(TrendY[i], 4).ToString();
            }
            // The time format uses dashes because colons are not allowed in Windows file names.
            CSVExporter.ExportToCSV(folder + "Guide log " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".csv", x, y);
        }

        /// <summary>Writes a managed parameter set into the tracker's, the reverse of GetGuidingParameters.</summary>
        public unsafe void ChangeGuideParameters(AOGuidingParameters parms, bool fromEngine)
        {
            // A null parameter set leaves the tracker's values unchanged.
            if (tracking == null || parms == null)
                return;
            // The writes go straight into the tracker's own memory, so the tracker uses the new
            // values with no further call.
            GuidingParameters* p = &tracking->Parameters;
            p->CurrentDitherX = parms.CurrentDitherX;
            p->CurrentDitherY = parms.CurrentDitherY;
            p->DitherSize = parms.DitherSize;
            p->Angle = parms.Angle;
            p->GainX = parms.GainX;
            p->GainY = parms.GainY;
            p->MinimumCorrenction = parms.MinimumCorrenction;
            p->StepsPerPixel_XImageToSteps_X = parms.StepsPerPixel_XImageToSteps_X;
            p->StepsPerPixel_XImageToSteps_Y = parms.StepsPerPixel_XImageToSteps_Y;
            p->StepsPerPixel_YImageToSteps_X = parms.StepsPerPixel_YImageToSteps_X;
            p->StepsPerPixel_YImageToSteps_Y = parms.StepsPerPixel_YImageToSteps_Y;
            p->XAxisBacklash = parms.XAxisBacklash;
            p->YAxisBacklash = parms.YAxisBacklash;
            p->BinX = parms.BinX;
            p->BinY = parms.BinY;
            p->MotorSpeed = parms.MotorSpeed;
            p->Delay = parms.Delay;
            p->Feedback = parms.Feedback;
            p->FramesToSkip = parms.FramesToSkip;
            p->IsAOCalibrated = parms.IsAOCalibrated;
            p->IsST4Valid = parms.IsST4Valid;
            // The nested ST4 calibration values are flattened into the tracker's single parameter
            // struct.
            ST4CalibrationParameters st4 = parms.ST4;
            p->DECFromNegativeBumpDuration = st4.DECFromNegativeBumpDuration;
            p->DECFromPositiveBumpDuration = st4.DECFromPositiveBumpDuration;
            p->DECNegativeBacklashBumpDuration = st4.DECNegativeBacklashBumpDuration;
            p->DECNegativeLimitX = st4.DECNegativeLimitX;
            p->DECNegativeLimitY = st4.DECNegativeLimitY;
            p->DECNegativePixelsPerSecondX = st4.DECNegativePixelsPerSecondX;
            p->DECNegativePixelsPerSecondY = st4.DECNegativePixelsPerSecondY;
            p->DECPositiveBacklashBumpDuration = st4.DECPositiveBacklashBumpDuration;
            p->DECPositiveLimitX = st4.DECPositiveLimitX;
            p->DECPositiveLimitY = st4.DECPositiveLimitY;
            p->DECPositivePixelsPerSecondX = st4.DECPositivePixelsPerSecondX;
            p->DECPositivePixelsPerSecondY = st4.DECPositivePixelsPerSecondY;
            p->RAFromNegativeBumpDuration = st4.RAFromNegativeBumpDuration;
            p->RAFromPositiveBumpDuration = st4.RAFromPositiveBumpDuration;
            p->RANegativeBacklashBumpDuration = st4.RANegativeBacklashBumpDuration;
            p->RANegativeLimitX = st4.RANegativeLimitX;
            p->RANegativeLimitY = st4.RANegativeLimitY;
            p->RANegativePixelsPerSecondX = st4.RANegativePixelsPerSecondX;
            p->RANegativePixelsPerSecondY = st4.RANegativePixelsPerSecondY;
            p->RAPositiveBacklashBumpDuration = st4.RAPositiveBacklashBumpDuration;
            p->RAPositiveLimitX = st4.RAPositiveLimitX;
            p->RAPositiveLimitY = st4.RAPositiveLimitY;
            p->RAPositivePixelsPerSecondX = st4.RAPositivePixelsPerSecondX;
            p->RAPositivePixelsPerSecondY = st4.RAPositivePixelsPerSecondY;
            p->Declination = st4.Declination;
            p->RotatorAngle = st4.RotatorAngle;
            p->PierSide = st4.PierSide;
            p->MountGuideType = st4.MountGuideType;
            p->ParallelError = st4.ParallelError;
            p->OrthogonalError = st4.OrthogonalError;
        }

        /// <summary>Moves the mirror to an absolute position of the unit's counters.</summary>
        public unsafe bool MoveAOAbsolute(int x, int y)
        {
            // False when Init has not run, otherwise the result of the move.
            return tracking != null && Module1.MotorMoveAbsolute(tracking->AOControl, x, y);
        }

        /// <summary>A guide pulse through the ASCOM mount, drawn in the log through ST4Bump.</summary>
        public void ASCOMPulse(int direction, int duration)
        {
            // Without an ASCOM mount the pulse is silently skipped.
            if (AscomMount == null)
                return;
            try
            {
                // A failed pulse is traced and raises no ST4Bump, so the log shows only pulses
                // that were sent.
                AscomMount.PulseGuide(direction, duration);
            }
            catch (Exception e)
            {
                Trace.WriteLine("ASCOM pulse failed: " + e.Message);
                return;
            }
            raise_ST4Bump(direction, duration);
        }

        #endregion

        #region Mount

        /// <summary>The profile's mount-guiding settings: calibration times in seconds, levels in percent of the mirror's travel.</summary>
        public unsafe void SetMountParameters(int raCalTime, int decCalTime, int actvLvl, int raSettleLvl, int decSettleLvl, int delayBetweenMountBumps, bool invertDEC, bool invertRA, int mountGuideType, float parallelError, float orthogonalError)
        {
            if (tracking == null)
                return;
            tracking->RACalTime = raCalTime;
            tracking->DECCalTime = decCalTime;
            tracking->ActvLvl = actvLvl;
            tracking->RASettleLvl = raSettleLvl;
            tracking->DECSettleLvl = decSettleLvl;
            tracking->DelayBetweenMountBumps = delayBetweenMountBumps;
            SetBehaviourOfPierFlip(invertDEC, invertRA);
            tracking->MountGuideType = mountGuideType;
            tracking->ParallelError = parallelError;
            tracking->OrthogonalError = orthogonalError;
            if (dlg != null)
                dlg.MountType = mountGuideType;
        }

        /// <summary>
        /// Tells the tracker whether the rotator is derotating. While it is, the rotator holds
        /// the field still on the sky, so its turn since the mount calibration does not turn the
        /// mount's axes in the image.
        /// </summary>
        public unsafe void SetDerotationState(bool derotating)
        {
            if (tracking != null)
                tracking->Derotating = derotating;
        }

        /// <summary>The mount calibration's search box, boxed as a Rectangle; empty when there is none.</summary>
        public unsafe object GetCalibrationBox()
        {
            AO.Point centre;
            // Empty when the calibration uses no box or no box centre is available.
            if (tracking == null || !tracking->UseCalibrationBox || !Sample_Utils.GetCalibrationBoxCentre(tracking, out centre))
                return Rectangle.Empty;
            int size = tracking->CalibrationBoxSize;
            // A centre at 200, 150 with size 50 gives the rectangle 175, 125, 50, 50.
            return new Rectangle((int)centre.x - size / 2, (int)centre.y - size / 2, size, size);
        }

        public float GetRAPlusAxisAngle()
        {
            return AxisAngle(true);
        }

        public float GetDECPlusAxisAngle()
        {
            return AxisAngle(false);
        }

        /// <summary>
        /// The image angle in radians of RA+ or DEC+, from the mount calibration, turned by the
        /// rotator since then (unless derotating) and reversed across a pier flip when the
        /// profile says so. 0 when the mount is not calibrated.
        /// </summary>
        private unsafe float AxisAngle(bool ra)
        {
            // IsST4Valid marks a finished mount calibration; without one, 0 is returned.
            if (tracking == null || !tracking->Parameters.IsST4Valid)
                return 0;
            GuidingParameters* p = &tracking->Parameters;
            // Atan2(y, x) of the axis's pixel-rate vector gives its direction in the image. A rate
            // of (0, 2) gives π/2.
            double angle = ra ? Math.Atan2(p->RAPositivePixelsPerSecondY, p->RAPositivePixelsPerSecondX) : Math.Atan2(p->DECPositivePixelsPerSecondY, p->DECPositivePixelsPerSecondX);
            // Adds the rotator's turn since the calibration: the current angle minus the angle
            // stored with the calibration.
            if (!tracking->Derotating)
                angle += tracking->RotatorAngle - p->RotatorAngle;
            // Adds π only when the pier side differs from the calibration's and that axis's invert
            // flag is set.
            if (tracking->PierSide != p->PierSide && (ra ? tracking->InvertRAEastWest : tracking->InvertDECEastWest))
                angle += Math.PI;
            // IEEERemainder brings the angle into -π to π: 3π/2 becomes -π/2.
            return (float)Math.IEEERemainder(angle, 2 * Math.PI);
        }

        #endregion

        #region AO unit

        public unsafe bool HasAOBeenLeveled()
        {
            if (tracking == null)
                throw new Exception("The AO unit is not connected");
            // Unlike SupportsWarmUp, which returns false, this throws when Init has not run.
            return Sample_Utils.HasBeenLeveled(tracking->AOControl);
        }

        public unsafe bool IsAOLeveled()
        {
            if (tracking == null)
                throw new Exception("The AO unit is not connected");
            return Sample_Utils.IsLeveled(tracking->AOControl);
        }

        public unsafe bool SupportsWarmUp()
        {
            return tracking != null && Sample_Utils.SupportsWarmUp(tracking->AOControl);
        }

        #endregion

        #region Dark frame and hot-pixel map

        /// <summary>Writes the dark frame in use as FITS, with the connected camera's exposure, binning, pixel size and type.</summary>
        public unsafe void SaveDarkFrame(string path)
        {
            int width, height;
            float[] dark = Sample_Utils.GetDarkFrame(tracking, out width, out height);
            if (dark == null)
                throw new Exception("No dark frame to save");
            // The dark frame arrives as row-major floats and is copied into a [height, width]
            // array of doubles for FITS.
            double[,] image = new double[height, width];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    image[y, x] = dark[y * width + x];
            // Pixel size times binning gives the binned pixel size: 8.4 at bin 2 becomes 16.8.
            FitsManager.SaveFit(image, path, tracking->ExposureTime, tracking->BinX, tracking->BinY,
                CameraDriverObj->PixelSizeX * tracking->BinX, CameraDriverObj->PixelSizeY * tracking->BinY, GetTemperature(), CameraName());
        }

        /// <summary>Loads a FITS dark frame taken with the connected camera's settings; it becomes the valid dark frame.</summary>
        public unsafe void LoadDarkFrame(string path)
        {
            if (tracking == null || CameraDriverObj == null)
                throw new Exception("No camera connected");
            Array image = FitsManager.LoadFit(path, tracking->ExposureTime, tracking->BinX, tracking->BinY,
                CameraDriverObj->PixelSizeX * tracking->BinX, CameraDriverObj->PixelSizeY * tracking->BinY, GetTemperature(), CameraName());
            float[] dark = new float[image.Length];
            for (int i = 0; i < dark.Length; i++)
                dark[i] = (float)(double)image.GetValue(i);
            Sample_Utils.SetDarkFrame(tracking, dark);
            // The second argument reports that a dark frame is now available.
            raise_DarkFrameUsageChanged(tracking->UseDarkFrame, true);
        }

        private unsafe string CameraName()
        {
            // Needs a connected camera whose driver is registered under its handle.
            return Sample_Utils.FromHandle<Driver>(CameraDriverObj->Handle).Name;
        }

        /// <summary>Starts a hot-pixel map on the tracker; it throws when it cannot start.</summary>
        public unsafe void CreateHotPixelMap()
        {
            // A failed start is reported as a missing camera as well.
            if (tracking == null || !Sample_Utils.CreateHotPixelMap(tracking))
                throw new Exception("No camera connected");
        }

        /// <summary>Reads a map that SaveHotPixelMap wrote into the tracker's map.</summary>
        public unsafe void LoadHotPixelMap(string filename)
        {
            if (tracking == null)
                throw new Exception("No camera connected");
            List<HotPixelSer> pixels;
            try
            {
                using (StreamReader reader = new StreamReader(filename))
                    pixels = (List<HotPixelSer>)new XmlSerializer(typeof(List<HotPixelSer>)).Deserialize(reader);
            }
            catch (Exception)
            {
                // Any read or parse error is reported as not a hot pixel map; the original
                // exception is dropped.
                throw new Exception("The file is not a hot pixel map");
            }
            Sample_Utils.SetHotPixelMap(tracking, pixels);
            // The second argument is true only when the map holds pixels, so an empty file loads
            // but reports no map.
            raise_HotPixelMapUsageChanged(tracking->HotPixelMapUsed, pixels.Count > 0);
        }

        #endregion
    }
}
