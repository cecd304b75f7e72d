// Stand-in for the guider's hardware (see README, stubs/Devices): the sky that the cameras see,
// with the mount, the rotator and the AO unit's mirror acting on it. One model per process; every
// value comes from this state and the calls made on it.
using System;
using System.Diagnostics;

namespace Devices
{
    /// <summary>
    /// A guide star and a fainter star on a noisy sky background, seen by a sensor with a dark
    /// current and a few hot pixels. The star drifts slowly along RA and Dec and jitters with the
    /// seeing.
    /// </summary>
    public static class Sky
    {
        public static readonly object Sync = new object();
        public const int Width = 640, Height = 480;
        public const double PixelSize = 5.2;

        /// <summary>Star positions on the sensor with the mount, rotator and mirror at rest; peaks in ADU per second.</summary>
        public static double StarX, StarY, StarPeak, StarSigma, FaintX, FaintY, FaintPeak;
        /// <summary>ADU per second, except Bias and ReadNoise in ADU.</summary>
        public static double Background, DarkCurrent, Bias, ReadNoise, HotPixelRate;
        public static readonly int[,] HotPixels = { { 57, 401 }, { 212, 33 }, { 333, 287 }, { 470, 150 }, { 598, 444 }, { 25, 240 } };
        /// <summary>The camera is covered: only the sensor's dark current, noise and hot pixels.</summary>
        public static bool Covered;

        /// <summary>
        /// The mount: image shift per second of guiding along RA and Dec (pixels), the image angle
        /// of RA+ in degrees, the tracking error along RA and Dec (pixels per second) and the
        /// seeing (pixels rms).
        /// </summary>
        public static double RaRate, DecRate, RaAngle, DriftRa, DriftDec, Seeing;
        static double ra, dec;
        static Stopwatch clock;
        static Random random;

        static Sky()
        {
            Reset();
        }

        /// <summary>Puts the sky, the mount and the AO unit back in their first state.</summary>
        public static void Reset()
        {
            lock (Sync)
            {
                StarX = 320; StarY = 240; StarPeak = 3000; StarSigma = 1.5;
                FaintX = 180; FaintY = 130; FaintPeak = 400;
                Background = 60; DarkCurrent = 40; Bias = 100; ReadNoise = 4; HotPixelRate = 4000;
                Covered = false;
                RaRate = 5; DecRate = 4; RaAngle = 30; DriftRa = 0.05; DriftDec = 0.02; Seeing = 0.05;
                ra = dec = 0;
                clock = Stopwatch.StartNew();
                random = new Random(1);
                Mount.Reset();
                AOUnit.Reset();
            }
        }

        /// <summary>
        /// A guide pulse: 1 East (RA+), 2 North (Dec+), 3 South (Dec-), 4 West (RA-). The star
        /// shifts by rate times duration.
        /// </summary>
        public static void Pulse(int direction, int milliseconds)
        {
            lock (Sync)
            {
                double s = milliseconds / 1000.0;
                if (direction == 1) ra += RaRate * s;
                if (direction == 4) ra -= RaRate * s;
                if (direction == 2) dec += DecRate * s;
                if (direction == 3) dec -= DecRate * s;
            }
        }

        /// <summary>The image angle of RA+ in degrees: the sky's, turned by the rotator and the pier side.</summary>
        public static double RaPlusAngle
        {
            get { return RaAngle + AOUnit.RotatorAngle + (Mount.PierWest ? 180 : 0); }
        }

        /// <summary>Where a star at (x, y) of the resting sensor is imaged now, without the seeing.</summary>
        public static void ImagePosition(double x, double y, out double ix, out double iy)
        {
            lock (Sync)
            {
                double t = clock.Elapsed.TotalSeconds;
                double r = ra + DriftRa * t, d = dec + DriftDec * t;
                double a = RaPlusAngle * Math.PI / 180, rot = AOUnit.RotatorAngle * Math.PI / 180;
                double cx = Width / 2.0, cy = Height / 2.0, mx, my;
                AOUnit.ImageShift(out mx, out my);
                ix = cx + (x - cx) * Math.Cos(rot) - (y - cy) * Math.Sin(rot) + r * Math.Cos(a) - d * Math.Sin(a) + mx;
                iy = cy + (x - cx) * Math.Sin(rot) + (y - cy) * Math.Cos(rot) + r * Math.Sin(a) + d * Math.Cos(a) + my;
            }
        }

        /// <summary>
        /// One exposure of the whole sensor, binned, in 16-bit ADU. The gain is in percent; 50 is
        /// one ADU per electron.
        /// </summary>
        public static ushort[] Render(int binX, int binY, double exposureMs, double gain, out int width, out int height)
        {
            width = Width / binX;
            height = Height / binY;
            double t = exposureMs / 1000.0, g = Math.Max(gain, 1) / 50.0;
            int n = binX * binY;
            double[] signal = new double[width * height];
            double level = ((Covered ? 0 : Background) + DarkCurrent) * t * n;
            for (int i = 0; i < signal.Length; i++)
                signal[i] = level;
            lock (Sync)
            {
                if (!Covered)
                {
                    double jx = Gauss() * Seeing, jy = Gauss() * Seeing;
                    AddStar(signal, width, height, binX, binY, StarX, StarY, StarPeak * t, jx, jy);
                    AddStar(signal, width, height, binX, binY, FaintX, FaintY, FaintPeak * t, jx, jy);
                }
                for (int i = 0; i < HotPixels.GetLength(0); i++)
                    signal[HotPixels[i, 1] / binY * width + HotPixels[i, 0] / binX] += HotPixelRate * t;
                ushort[] frame = new ushort[signal.Length];
                for (int i = 0; i < signal.Length; i++)
                {
                    double v = Bias + g * (signal[i] + Gauss() * Math.Sqrt(ReadNoise * ReadNoise * n + signal[i]));
                    frame[i] = (ushort)Math.Max(0, Math.Min(65535, v));
                }
                return frame;
            }
        }

        static void AddStar(double[] signal, int width, int height, int binX, int binY, double x, double y, double peak, double jx, double jy)
        {
            double sx, sy;
            ImagePosition(x, y, out sx, out sy);
            sx += jx;
            sy += jy;
            int r = (int)(StarSigma * 5) + 1;
            for (int py = (int)Math.Round(sy) - r; py <= (int)Math.Round(sy) + r; py++)
                for (int px = (int)Math.Round(sx) - r; px <= (int)Math.Round(sx) + r; px++)
                {
                    if (px < 0 || py < 0 || px >= width * binX || py >= height * binY)
                        continue;
                    double dx = px - sx, dy = py - sy;
                    signal[py / binY * width + px / binX] += peak * Math.Exp(-(dx * dx + dy * dy) / (2 * StarSigma * StarSigma));
                }
        }

        static double Gauss()
        {
            double u = 1.0 - random.NextDouble();
            return Math.Sqrt(-2 * Math.Log(u)) * Math.Cos(2 * Math.PI * random.NextDouble());
        }
    }
}
