using System;

namespace CPP_DS_CapSample
{
    /// <summary>
    /// The tracker's state, shared by the tracker thread and Engine. It lives in unmanaged memory
    /// (Marshal.AllocHGlobal); fields holding handles index Sample_Utils' table of live objects,
    /// and the nint fields point to unmanaged records.
    /// </summary>
    public struct Tracking
    {
        /// <summary>Handles of the tracker and of the AO unit's port (AOControl and gco are the same port).</summary>
        public int Tracker, AOControl, gco;
        /// <summary>Nonzero while the tracker drives the mirror, which keeps the pad from levelling it.</summary>
        public int UWB;
        /// <summary>0 idle, 1 locating, 2 guiding, 3 calibrating.</summary>
        public int Action;
        public bool Locating, Guiding, AOCalibrating, AOCalibrated, IsAOCalibration, IsCalibrationSuccessful;
        public bool DarkFrameOn, IsDarkFrameValid, UseDarkFrame, HotPixelMapOn, HotPixelMapUsed;
        public bool CalculateCentroid, AutoCalculateGuideCenter, AutoSaveGuideLog, UseCalibrationBox;
        public bool InvertDECEastWest, InvertRAEastWest, Derotating;
        public short CalibrationBoxSize;
        public int GuidingBoxSize, CentroidBoxSize, DelayBetweenStarLocations, PierSide;
        public int ExposureTime, Gain, BinX, BinY;
        public float LocateMinSig, SNR, SNRAverage, FPS, RotatorAngle, Declination;
        public float StdDevMainX, StdDevMainY, RMSMainX, RMSMainY;
        /// <summary>Mount guiding, from the profile: calibration times in seconds, levels in percent of the mirror's travel.</summary>
        public float RACalTime, DECCalTime, ParallelError, OrthogonalError;
        public int ActvLvl, RASettleLvl, DECSettleLvl, DelayBetweenMountBumps, MountGuideType;
        /// <summary>The last guiding frame: mirror steps sent, and the mean error over the recent frames.</summary>
        public int CorrectionX, CorrectionY;
        public float AverageErrorX, AverageErrorY;
        /// <summary>AO.Point records: the star found, the last guiding error and the guide centre.</summary>
        public nint UsePoint, ErrorPixels, Interface;
        /// <summary>The HotPixelArray in use.</summary>
        public nint HotPixelMap;
        /// <summary>The last mount calibration's error text, a null-terminated 8-bit string.</summary>
        public nint ST4CalibrationError;
        /// <summary>The last frame as 8-bit gray, and the star's centroid in frame pixels.</summary>
        public nint Image;
        public int ImageWidth, ImageHeight;
        public AO.Point Centroid;
        public GuidingParameters Parameters;
    }

    /// <summary>The AO and mount calibration and the guiding settings, as the tracker uses them.</summary>
    public struct GuidingParameters
    {
        public float CurrentDitherX, CurrentDitherY;
        public int DitherSize;
        public float Angle, GainX, GainY, MinimumCorrenction;
        public float StepsPerPixel_XImageToSteps_X, StepsPerPixel_XImageToSteps_Y;
        public float StepsPerPixel_YImageToSteps_X, StepsPerPixel_YImageToSteps_Y;
        public float XAxisBacklash, YAxisBacklash;
        public int BinX, BinY, MotorSpeed, Delay, Feedback, FramesToSkip;
        public bool IsAOCalibrated, IsST4Valid;

        public int RAPositiveBacklashBumpDuration;
        public float RAPositivePixelsPerSecondX, RAPositivePixelsPerSecondY;
        public int RANegativeBacklashBumpDuration;
        public float RANegativePixelsPerSecondX, RANegativePixelsPerSecondY;
        public int DECPositiveBacklashBumpDuration;
        public float DECPositivePixelsPerSecondX, DECPositivePixelsPerSecondY;
        public int DECNegativeBacklashBumpDuration;
        public float DECNegativePixelsPerSecondX, DECNegativePixelsPerSecondY;
        public float RAPositiveLimitX, RAPositiveLimitY;
        public int RAFromPositiveBumpDuration;
        public float RANegativeLimitX, RANegativeLimitY;
        public int RAFromNegativeBumpDuration;
        public float DECPositiveLimitX, DECPositiveLimitY;
        public int DECFromPositiveBumpDuration;
        public float DECNegativeLimitX, DECNegativeLimitY;
        public int DECFromNegativeBumpDuration;
        public float Declination, RotatorAngle;
        public int PierSide, MountGuideType;
        public float ParallelError, OrthogonalError;
    }

    public enum CameraTypes
    {
        SSAG = 0,
        ORIONSTARSHOOT = 0,
        VideoDevice = 1,
        ASCOM_CAMERA = 2,
        ASCOMDevice = 2,
        LODESTAR = 3,
        SXCCD = 3
    }

    /// <summary>What StartLocate starts; the values are also the AbortLocate kinds.</summary>
    public enum StarLocationType
    {
        StarLocationType_Locate = 0,
        StarLocationType_Calibrate = 1,
        StarLocationType_CalibrateMount = 2
    }

    /// <summary>One recorded calibration position: the star in frame pixels, and its time in seconds.</summary>
    public class CalibrationStep
    {
        public float x, y, date;
    }

    /// <summary>A hot pixel as SaveHotPixelMap writes it.</summary>
    public class HotPixelSer
    {
        public int X, Y;
        public float Value;

        public HotPixelSer()
        {
        }

        public HotPixelSer(int x, int y, float value)
        {
            X = x;
            Y = y;
            Value = value;
        }
    }
}

/// <summary>A hot pixel of the map: position in frame pixels and its value.</summary>
public struct HotPixel
{
    public int x, y;
    public float value;
}

/// <summary>The hot-pixel map: Count records at Pixels.</summary>
public unsafe struct HotPixelArray
{
    public int Count;
    public HotPixel* Pixels;
}

/// <summary>A native slot holding a GCHandle value as a 32-bit int.</summary>
public struct NativeValueSlot
{
    public int Handle;
}

/// <summary>The native capture callback object: the managed interface's handle slot sits at offset 4.</summary>
public struct CaptureInterface2
{
    public int Tracker;
    public NativeValueSlot Managed;
}
