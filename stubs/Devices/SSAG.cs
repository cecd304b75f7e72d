// Stand-in for the SSAG USB SDK (see README, stubs/Devices): the calls that open, check, reset
// and close the autoguider camera, set its buffer mode and expose, answered from the simulated
// camera's state and sky.
using System.Threading;

namespace Devices
{
    public static class SSAG
    {
        static readonly object sync = new object();
        static bool open;

        /// <summary>Opens the camera on the USB bus.</summary>
        public static bool OpenUSB()
        {
            lock (sync)
                return open = true;
        }

        public static void CloseUSB()
        {
            lock (sync)
                open = false;
        }

        /// <summary>Sets how frames are buffered, which the simulated camera does not use; false with the camera closed.</summary>
        public static bool SetBufferMode(uint mode)
        {
            return CheckDevice();
        }

        /// <summary>Whether the camera answers, that is, whether it is open.</summary>
        public static bool CheckDevice()
        {
            lock (sync)
                return open;
        }

        /// <summary>Resets the camera; the simulated camera has nothing to reset.</summary>
        public static void CameraReset()
        {
        }

        /// <summary>One exposure at a gain in percent; null with the camera closed.</summary>
        public static ushort[] Expose(int milliseconds, int gain, out int width, out int height)
        {
            width = height = 0;
            if (!CheckDevice())
                return null;
            Thread.Sleep(milliseconds);
            return Sky.Render(1, 1, milliseconds, gain, out width, out height);
        }
    }
}
