// The project's native types that only Module1 names. Module1 reaches them through pointers and
// raw offsets with 32-bit layouts, and none of that code runs, so they are placeholders.

/// <summary>The native capture callback object.</summary>
internal struct CaptureInterface { }

/// <summary>The managed handle slot that a CaptureInterface starts with.</summary>
internal struct CaptureHandle { }

internal struct CaptureInterfaceWrapper { }

internal struct ZENMETIXConfig { }

/// <summary>The smart pointer to the ASCOM chooser.</summary>
internal struct ChooserHandle { }

/// <summary>The smart pointer to an ASCOM camera interface.</summary>
internal struct CameraInterfaceHandle { }

/// <summary>A float image with its dimensions and cached statistics.</summary>
internal struct Matrix { }

internal struct Centroid { }

/// <summary>The four mount calibration limit points.</summary>
internal struct ST4LimitPoints { }

internal struct AOGuider { }

namespace AO
{
    internal struct Rectangle { }

    /// <summary>x, y, width and height.</summary>
    internal struct RectBounds { }

    internal struct CalibrationParameters { }

    internal struct StepsPerPixel { }
}

namespace DShow
{
    /// <summary>The DirectShow graph helper of the video capture code.</summary>
    internal struct GraphHelper { }
}

namespace ZENMETIXVideoCapture
{
    internal struct SampleGrabberCallback { }

    internal struct ZENMETIXImgBuffer { }
}
