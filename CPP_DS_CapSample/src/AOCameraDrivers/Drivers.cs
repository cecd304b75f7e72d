/*
 * Wraps four kinds of camera behind one abstract driver. Open fills the shared native record with
 * the pixel size and whether 2x2 binning works, and stores the full frame size. Grab takes one
 * exposure and returns its pixels as floats in row-major order, with the frame's width and height.
 * Fill must run in Open before FrameSize or an ASCOM grab, since both divide the stored Width and
 * Height. The base class allows only 1x1 binning, and subclasses override CanBin to widen it.
 */
using System;
using System.Threading;
using Devices;

namespace AOCameraDrivers
{
    /// <summary>
    /// The managed side of a camera driver record: it opens the camera, fills the record and
    /// grabs frames for the tracker.
    /// </summary>
    public abstract unsafe class Driver
    {
        protected int Width, Height;

        /// <summary>The camera type, as FITS files name it.</summary>
        public abstract string Name { get; }

        public abstract bool Open(CameraDriver* record);

        public abstract void Close();

        /// <summary>One exposure, as a row-major frame.</summary>
        public abstract float[] Grab(int exposureMs, int gain, int binX, int binY, out int width, out int height);

        public virtual bool CanBin(int x, int y)
        {
            return x == 1 && y == 1;
        }

        public void FrameSize(int binX, int binY, out int width, out int height)
        {
            // Integer division drops a leftover row or column: 1280 over 2 gives 640, and 1039
            // over 2 gives 519.
            width = Width / binX;
            height = Height / binY;
        }

        protected void Fill(CameraDriver* record, int width, int height, float pixelSize)
        {
            Width = width;
            Height = height;
            record->PixelSizeX = record->PixelSizeY = pixelSize;
            // CanBin is virtual, so the record reports what the concrete camera allows. For ASCOM
            // this reads the camera, so the camera must already be connected.
            record->CanBin = CanBin(2, 2);
        }

        protected static float[] ToFloat(ushort[] data)
        {
            if (data == null)
                return null;
            float[] frame = new float[data.Length];
            for (int i = 0; i < data.Length; i++)
                frame[i] = data[i];
            return frame;
        }
    }

    /// <summary>The Starshoot autoguider, through its USB SDK. With noise reduction on, each pixel is averaged with its neighbours.</summary>
    public unsafe class SSAGCamera : Driver
    {
        private SSAGDriver* record;

        public override string Name
        {
            get { return "SSAG"; }
        }

        public override bool Open(CameraDriver* driver)
        {
            // The record is kept with the SSAG layout, which begins with the base record, so
            // NoiseReduction is read on every grab and a change to it applies to the next frame.
            record = (SSAGDriver*)driver;
            if (!SSAG.OpenUSB())
                return false;
            SSAG.SetBufferMode(0);
            Fill(driver, Sky.Width, Sky.Height, (float)Sky.PixelSize);
            return true;
        }

        public override void Close()
        {
            SSAG.CloseUSB();
        }

        public override float[] Grab(int exposureMs, int gain, int binX, int binY, out int width, out int height)
        {
            float[] frame = ToFloat(SSAG.Expose(exposureMs, gain, out width, out height));
            // Without noise reduction, or when the exposure failed and gave null, the frame is
            // returned unchanged.
            if (frame == null || !record->NoiseReduction)
                return frame;
            float[] smooth = new float[frame.Length];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    float s = 0;
                    int n = 0;
                    // Computes a 3x3 mean clipped at the edges, where n counts only the pixels
                    // inside the frame: an interior pixel averages 9 pixels, an edge pixel 6 and a
                    // corner 4. Values are read from the unsmoothed frame, so a smoothed result
                    // never feeds into its neighbours.
                    for (int j = Math.Max(0, y - 1); j <= Math.Min(height - 1, y + 1); j++)
                        for (int i = Math.Max(0, x - 1); i <= Math.Min(width - 1, x + 1); i++, n++)
                            s += frame[j * width + i];
                    smooth[y * width + x] = s / n;
                }
            return smooth;
        }
    }

    /// <summary>A Starlight Xpress camera, through the sx SDK. It bins 1x1 and 2x2.</summary>
    public unsafe class LodeStarCamera : Driver
    {
        private nint handle;

        public override string Name
        {
            get { return "SXCCD"; }
        }

        public override bool Open(CameraDriver* driver)
        {
            int width, height;
            float pixelSize;
            // A zero result from the open, or a failed parameter read, ends Open before the record
            // is filled.
            if (SX.sxOpen(out handle) == 0 || !SX.sxGetCameraParams(handle, out width, out height, out pixelSize))
                return false;
            Fill(driver, width, height, pixelSize);
            return true;
        }

        public override void Close()
        {
            SX.sxClose(handle);
        }

        public override bool CanBin(int x, int y)
        {
            return x == y && (x == 1 || x == 2);
        }

        public override float[] Grab(int exposureMs, int gain, int binX, int binY, out int width, out int height)
        {
            return ToFloat(SX.sxExposePixels(handle, exposureMs, binX, binY, out width, out height));
        }
    }

    /// <summary>An ASCOM camera, chosen with the ASCOM chooser.</summary>
    public unsafe class ASCOMCamera : Driver
    {
        private readonly string progID;
        private ASCOM.DriverAccess.Camera camera;

        public ASCOMCamera(string progID)
        {
            this.progID = progID;
        }

        public override string Name
        {
            get { return "ASCOM " + progID; }
        }

        public override bool Open(CameraDriver* driver)
        {
            camera = new ASCOM.DriverAccess.Camera(progID);
            camera.Connected = true;
            Fill(driver, camera.CameraXSize, camera.CameraYSize, (float)camera.PixelSizeX);
            // The result is whether the camera still reports itself connected after the setter
            // ran.
            return camera.Connected;
        }

        public override void Close()
        {
            camera.Connected = false;
            camera.Dispose();
        }

        public override bool CanBin(int x, int y)
        {
            // Unequal factors need asymmetric binning, and each factor is capped by the camera's
            // maximum for its axis.
            return (x == y || camera.CanAsymmetricBin) && x <= camera.MaxBinX && y <= camera.MaxBinY;
        }

        public override float[] Grab(int exposureMs, int gain, int binX, int binY, out int width, out int height)
        {
            camera.BinX = (short)binX;
            camera.BinY = (short)binY;
            // The subframe is the whole chip at the chosen binning, using the size that Fill
            // stored.
            camera.NumX = Width / binX;
            camera.NumY = Height / binY;
            // The exposure length goes from milliseconds to seconds; true marks a light frame.
            camera.StartExposure(exposureMs / 1000.0, true);
            // Polls every 10 ms until the camera reports the image ready.
            while (!camera.ImageReady)
                Thread.Sleep(10);
            int[,] image = (int[,])camera.ImageArray;
            // ImageArray is indexed [x, y], so its first dimension is the width, and the loop
            // transposes it into row-major order.
            width = image.GetLength(0);
            height = image.GetLength(1);
            float[] frame = new float[width * height];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    frame[y * width + x] = image[x, y];
            return frame;
        }

        public void SetupDialog()
        {
            camera.SetupDialog();
        }
    }

    /// <summary>A DirectShow video device, in the format chosen in its capture session. Frames come at the format's rate.</summary>
    public unsafe class VideoCamera : Driver
    {
        private readonly ZENMETIXVideoCapture.Capture* capture;

        public VideoCamera(ZENMETIXVideoCapture.Capture* capture)
        {
            this.capture = capture;
        }

        public override string Name
        {
            get { return "Video " + new string(capture->DS.Camera->Name); }
        }

        public override bool Open(CameraDriver* driver)
        {
            ZENMETIXVideoCapture.Camera* camera = capture->DS.Camera;
            if (camera == null || camera->Format == null)
                return false;
            // The pixel size scales with the format width: the Sky pixel size times the Sky width
            // over the format width, so a format half as wide as Sky gets pixels twice as large.
            Fill(driver, camera->Format->Width, camera->Format->Height, (float)(Sky.PixelSize * Sky.Width / camera->Format->Width));
            return true;
        }

        public override void Close()
        {
        }

        public override float[] Grab(int exposureMs, int gain, int binX, int binY, out int width, out int height)
        {
            ZENMETIXVideoCapture.Camera* camera = capture->DS.Camera;
            // Pointer differences give the index of the chosen camera in the camera list and the
            // index of its format in that camera's capabilities, which VideoDevices.Grab takes.
            byte[] data = VideoDevices.Grab(camera - capture->DS.Cameras.Items, (int)(camera->Format - camera->Capabilities.Items), out width, out height);
            float[] frame = new float[data.Length];
            for (int i = 0; i < data.Length; i++)
                frame[i] = data[i];
            return frame;
        }
    }
}
