using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CPP_DS_CapSample
{
    public static unsafe partial class Sample_Utils
    {
        /// <summary>How many covered frames a dark frame or a hot-pixel map averages.</summary>
        private const int CalibrationFrames = 5;

        /// <summary>Starts a dark frame: the tracker averages covered frames at the current exposure and binning.</summary>
        public static bool TakeDarkFrameCalibration(Tracking* tracking)
        {
            Tracker tracker = GetTracker(tracking);
            if (tracker == null)
                return false;
            tracker.BeginCalibrationFrames();
            tracking->DarkFrameOn = true;
            return true;
        }

        /// <summary>Starts a hot-pixel map from covered frames.</summary>
        public static bool CreateHotPixelMap(Tracking* tracking)
        {
            Tracker tracker = GetTracker(tracking);
            if (tracker == null)
                return false;
            tracker.BeginCalibrationFrames();
            tracking->HotPixelMapOn = true;
            return true;
        }

        /// <summary>The dark frame in use, or null.</summary>
        public static float[] GetDarkFrame(Tracking* tracking, out int width, out int height)
        {
            Tracker tracker = GetTracker(tracking);
            width = height = 0;
            if (tracker == null || !tracking->IsDarkFrameValid)
                return null;
            return tracker.GetDarkFrame(out width, out height);
        }

        /// <summary>Makes a frame of the camera's current size the valid dark frame.</summary>
        public static void SetDarkFrame(Tracking* tracking, float[] dark)
        {
            Tracker tracker = GetTracker(tracking);
            if (tracker == null)
                throw new Exception("No camera connected");
            tracker.SetDarkFrame(dark);
        }

        /// <summary>Replaces the hot-pixel map in use.</summary>
        public static void SetHotPixelMap(Tracking* tracking, List<HotPixelSer> pixels)
        {
            HotPixelArray* map = (HotPixelArray*)Marshal.AllocHGlobal(sizeof(HotPixelArray));
            map->Count = pixels.Count;
            // At least one element is allocated, so an empty list still gets a real block while
            // Count stays 0.
            map->Pixels = (HotPixel*)Marshal.AllocHGlobal(Math.Max(1, pixels.Count) * sizeof(HotPixel));
            for (int i = 0; i < pixels.Count; i++)
            {
                map->Pixels[i].x = pixels[i].X;
                map->Pixels[i].y = pixels[i].Y;
                map->Pixels[i].value = pixels[i].Value;
            }
            tracking->HotPixelMap = (nint)map;
        }

        internal partial class Tracker
        {
            private float[] dark, sum;
            private int darkWidth, darkHeight, summed;
            private bool calibrationFramesDone;

            public void BeginCalibrationFrames()
            {
                // Drops the reference rather than zeroing the array, because a finished average is
                // handed on as the dark frame and must stay intact.
                sum = null;
                summed = 0;
                calibrationFramesDone = false;
            }

            public float[] GetDarkFrame(out int w, out int h)
            {
                w = darkWidth;
                h = darkHeight;
                return dark;
            }

            public void SetDarkFrame(float[] frame)
            {
                int w, h;
                // A bin below 1 counts as 1.
                Driver.FrameSize(Math.Max(t->BinX, 1), Math.Max(t->BinY, 1), out w, out h);
                if (frame.Length != w * h)
                    throw new Exception("The dark frame is " + frame.Length + " pixels, the camera gives " + w + " x " + h);
                darkWidth = w;
                darkHeight = h;
                dark = frame;
                t->IsDarkFrameValid = true;
            }

            /// <summary>Adds the frame to the running sum; true when enough frames are summed.</summary>
            private bool SumFrame(int status)
            {
                // Once the average is done, frames are ignored until BeginCalibrationFrames runs
                // again.
                if (calibrationFramesDone)
                    return false;
                // A frame of another size, such as after a binning change, restarts the sum and
                // the count, so frames of different sizes are never added together.
                if (sum == null || sum.Length != frame.Length)
                {
                    sum = new float[frame.Length];
                    summed = 0;
                }
                for (int i = 0; i < frame.Length; i++)
                    sum[i] += frame[i];
                summed++;
                Report(status, summed, CalibrationFrames);
                if (summed < CalibrationFrames)
                    return false;
                // Divides in place, so the sum becomes the average. Frames of 100, 102, 98, 101
                // and 99 give 100.
                for (int i = 0; i < sum.Length; i++)
                    sum[i] /= summed;
                calibrationFramesDone = true;
                return true;
            }

            /// <summary>Averages covered frames into the dark frame, which then is in use.</summary>
            private void DarkFrameStep()
            {
                if (!SumFrame(Engine.CREATING_DARK))
                    return;
                // Takes the sum array itself as the dark frame.
                dark = sum;
                darkWidth = width;
                darkHeight = height;
                t->IsDarkFrameValid = true;
                t->UseDarkFrame = true;
                // The dark frame and the hot-pixel map are never both in use.
                t->HotPixelMapUsed = false;
                Module1.HandleDarkFrameFinished(ci);
            }

            /// <summary>
            /// Averages covered frames, then marks as hot each pixel that stands far above all its
            /// neighbours. The map is then in use.
            /// </summary>
            private void HotPixelMapStep()
            {
                if (!SumFrame(Engine.CREATING_MAP))
                    return;
                // The average goes into the current frame before MeasureBackground, whose noise
                // sets the threshold.
                frame = sum;
                MeasureBackground();
                float threshold = 10 * noise;
                List<HotPixelSer> hot = new List<HotPixelSer>();
                // The one-pixel border is skipped because each tested pixel needs all eight
                // neighbours, so border pixels are never marked.
                for (int y = 1; y < height - 1; y++)
                    for (int x = 1; x < width - 1; x++)
                    {
                        int i = y * width + x;
                        float v = sum[i], neighbours = float.MinValue;
                        for (int dy = -1; dy <= 1; dy++)
                            for (int dx = -1; dx <= 1; dx++)
                                if (dx != 0 || dy != 0)
                                    neighbours = Math.Max(neighbours, sum[i + dy * width + dx]);
                        // A pixel must exceed its brightest neighbour by more than ten times the
                        // noise. With a noise of 2, a value of 150 beside a neighbour of 120 is
                        // hot.
                        if (v - neighbours > threshold)
                            hot.Add(new HotPixelSer(x, y, v));
                    }
                SetHotPixelMap(t, hot);
                t->HotPixelMapOn = false;
                t->HotPixelMapUsed = true;
                t->UseDarkFrame = false;
                Module1.HandleHotPixelMapFinished(ci);
            }

            /// <summary>Subtracts the dark frame, or replaces each hot pixel by the mean of its four neighbours.</summary>
            private void ApplyDarkFrameAndHotPixels()
            {
                // The dark frame is subtracted only when its size matches the frame, so one taken
                // at another binning is skipped.
                if (t->UseDarkFrame && t->IsDarkFrameValid && dark != null && dark.Length == frame.Length)
                {
                    for (int i = 0; i < frame.Length; i++)
                        frame[i] -= dark[i];
                }
                HotPixelArray* map = (HotPixelArray*)t->HotPixelMap;
                if (!t->HotPixelMapUsed || map == null)
                    return;
                for (int k = 0; k < map->Count; k++)
                {
                    int x = map->Pixels[k].x, y = map->Pixels[k].y;
                    // Skips pixels on the border or outside the frame, where the four-neighbour
                    // mean would read past the image.
                    if (x < 1 || y < 1 || x >= width - 1 || y >= height - 1)
                        continue;
                    int i = y * width + x;
                    // Neighbours of 10, 12, 14 and 8 give 11.
                    frame[i] = (frame[i - 1] + frame[i + 1] + frame[i - width] + frame[i + width]) / 4;
                }
            }
        }
    }
}
