// Stand-in for the DirectShow video capture devices (see README, stubs/Devices): a list of devices
// with a couple of formats each, whose frames show the simulated sky at the format's size and rate.
using System;
using System.Threading;

namespace Devices
{
    public static class VideoDevices
    {
        public struct Format
        {
            public string Codec;
            public Guid Subtype;
            public int Width, Height;
            /// <summary>Frame time in 100 ns units.</summary>
            public long FrameTime;
        }

        public static readonly string[] Names = { "USB Video Device", "Frame Grabber" };

        private static readonly Guid YUY2 = new Guid("32595559-0000-0010-8000-00AA00389B71");
        private static readonly Guid RGB24 = new Guid("e436eb7d-524f-11ce-9f53-0020af0ba770");

        public static Format[] Formats(int device)
        {
            return new[]
            {
                new Format { Codec = "YUY2", Subtype = YUY2, Width = 640, Height = 480, FrameTime = device == 0 ? 333333 : 400000 },
                new Format { Codec = "YUY2", Subtype = YUY2, Width = 320, Height = 240, FrameTime = 333333 },
                new Format { Codec = "RGB24", Subtype = RGB24, Width = 640, Height = 480, FrameTime = 666666 }
            };
        }

        /// <summary>The next frame of a device in a format, as 8-bit gray; it comes after one frame time.</summary>
        public static byte[] Grab(long device, int format, out int width, out int height)
        {
            Format f = Formats((int)device)[format];
            Thread.Sleep((int)(f.FrameTime / 10000));
            ushort[] frame = Sky.Render(Sky.Width / f.Width, Sky.Height / f.Height, f.FrameTime / 10000.0, 100, out width, out height);
            byte[] gray = new byte[frame.Length];
            for (int i = 0; i < frame.Length; i++)
                gray[i] = (byte)Math.Min(255, frame[i] / 4);
            return gray;
        }
    }
}
