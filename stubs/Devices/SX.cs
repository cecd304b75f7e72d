// Stand-in for the Starlight Xpress sx SDK (see README, stubs/Devices): the calls that open the
// camera, read its parameters, expose and read its pixels, set its exposure timer, reset it and
// close its handle, answered from the simulated camera's state and sky.
using System.Threading;

namespace Devices
{
    public static class SX
    {
        static readonly object sync = new object();
        /// <summary>The open camera's handle, 0 while it is closed; the SDK's open call sets it.</summary>
        static nint handle;

        static bool IsOpen(nint sxHandle)
        {
            lock (sync)
                return sxHandle != 0 && sxHandle == handle;
        }

        /// <summary>Opens the one camera present; the number of cameras found.</summary>
        public static int sxOpen(out nint sxHandle)
        {
            lock (sync)
            {
                handle = sxHandle = 1;
                return 1;
            }
        }

        /// <summary>The sensor's size and pixel size in microns; false for a handle that is not open.</summary>
        public static bool sxGetCameraParams(nint sxHandle, out int width, out int height, out float pixelSize)
        {
            width = Sky.Width;
            height = Sky.Height;
            pixelSize = (float)Sky.PixelSize;
            return IsOpen(sxHandle);
        }

        /// <summary>Exposes for a time and reads the binned pixels; null for a handle that is not open.</summary>
        public static ushort[] sxExposePixels(nint sxHandle, int milliseconds, int binX, int binY, out int width, out int height)
        {
            width = height = 0;
            if (!IsOpen(sxHandle))
                return null;
            Thread.Sleep(milliseconds);
            return Sky.Render(binX, binY, milliseconds, 50, out width, out height);
        }

        /// <summary>Starts the camera's exposure timer; false for a handle that is not open.</summary>
        public static bool sxSetTimer(nint sxHandle, uint milliseconds)
        {
            return IsOpen(sxHandle);
        }

        /// <summary>Resets the camera; false for a handle that is not open.</summary>
        public static bool sxReset(nint sxHandle)
        {
            return IsOpen(sxHandle);
        }

        /// <summary>Closes the camera's handle; false for a handle that is not open.</summary>
        public static bool sxClose(nint sxHandle)
        {
            lock (sync)
            {
                if (!IsOpen(sxHandle))
                    return false;
                handle = 0;
                return true;
            }
        }
    }
}
