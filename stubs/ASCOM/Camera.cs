// Stand-in for ASCOM.DriverAccess.Camera (see README, stubs/ASCOM): a camera on the simulated sky
// of stubs/Devices. Choose shows no dialog and returns the one simulated camera. Its image is
// ready once the exposure time has passed, and shows the sky as it is then.
using System;
using System.Diagnostics;
using Devices;

namespace ASCOM.DriverAccess
{
    public class Camera : IDisposable
    {
        public const string SimulatorProgID = "Simulator.Camera";
        private bool connected;
        private bool exposing;
        private double duration;
        private readonly Stopwatch exposure = new Stopwatch();

        public static string Choose(string progID)
        {
            return SimulatorProgID;
        }

        public Camera(string progID)
        {
            if (progID != SimulatorProgID)
                throw new Exception("Driver " + progID + " is not registered");
            BinX = BinY = 1;
        }

        public bool Connected
        {
            get { return connected; }
            set { connected = value; }
        }

        public void SetupDialog()
        {
        }

        public int CameraXSize
        {
            get { return Sky.Width; }
        }

        public int CameraYSize
        {
            get { return Sky.Height; }
        }

        public double PixelSizeX
        {
            get { return Sky.PixelSize; }
        }

        public bool CanAsymmetricBin
        {
            get { return false; }
        }

        public short MaxBinX
        {
            get { return 4; }
        }

        public short MaxBinY
        {
            get { return 4; }
        }

        public short BinX { get; set; }

        public short BinY { get; set; }

        public int NumX { get; set; }

        public int NumY { get; set; }

        /// <summary>Starts an exposure of the sky, in seconds.</summary>
        public void StartExposure(double seconds, bool light)
        {
            if (!connected)
                throw new Exception("Camera not connected");
            duration = seconds;
            exposing = true;
            exposure.Restart();
        }

        public bool ImageReady
        {
            get { return exposing && exposure.Elapsed.TotalSeconds >= duration; }
        }

        /// <summary>The image as int[x, y], NumX by NumY.</summary>
        public object ImageArray
        {
            get
            {
                int width, height;
                ushort[] image = Sky.Render(BinX, BinY, duration * 1000, 50, out width, out height);
                int[,] array = new int[Math.Min(NumX, width), Math.Min(NumY, height)];
                for (int y = 0; y < array.GetLength(1); y++)
                    for (int x = 0; x < array.GetLength(0); x++)
                        array[x, y] = image[y * width + x];
                return array;
            }
        }

        public void Dispose()
        {
            connected = false;
        }
    }
}
