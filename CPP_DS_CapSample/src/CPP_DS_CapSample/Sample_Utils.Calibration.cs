/*
 * Runs the two calibrations on a tracker. The AO calibration moves the mirror to fixed positions
 * and measures the star; the mount calibration sends guide pulses and measures how the star
 * drifts. The static entry points switch the native tracking record into the calibrating state, or
 * read results from the tracker found for it. Each run starts with BeginCalibration, takes every
 * measurement through MeasureStar, which also records it with its time, and ends with
 * FinishCalibration. The guiding parameters are written only when a run succeeds.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace CPP_DS_CapSample
{
    public static unsafe partial class Sample_Utils
    {
        /// <summary>Starts the AO calibration (ao true) or the mount calibration on the tracker.</summary>
        public static bool StartCalibration(Tracking* tracking, bool ao)
        {
            if (GetTracker(tracking) == null)
                return false;
            // Locating and guiding are stopped and the earlier results cleared, so no success flag
            // is left over from a previous run.
            tracking->Locating = tracking->Guiding = false;
            tracking->AOCalibrated = tracking->IsCalibrationSuccessful = false;
            tracking->IsAOCalibration = ao;
            tracking->AOCalibrating = true;
            tracking->Action = Engine.ACTION_CALIBRATING;
            return true;
        }

        public static void Calibration_Abort(Tracking* tracking)
        {
            // The action is cleared only while it is still calibrating, so an abort does not
            // cancel some other action set since.
            if (tracking->Action == Engine.ACTION_CALIBRATING)
                tracking->Action = 0;
            tracking->AOCalibrating = false;
            tracking->UWB = 0;
        }

        /// <summary>The star position recorded at calibration step index, or null past the last.</summary>
        public static void* GetLastCalibrationPulse(Tracking* tracking, int index)
        {
            Tracker tracker = GetTracker(tracking);
            return tracker == null ? null : tracker.CalibrationPoint(index);
        }

        /// <summary>The time of calibration step index in seconds, or -1 past the last.</summary>
        public static float GetLastCalibrationPulseDate(Tracking* tracking, int index)
        {
            Tracker tracker = GetTracker(tracking);
            return tracker == null ? -1 : tracker.CalibrationDate(index);
        }

        /// <summary>Where the mount calibration started: the centre of its calibration box.</summary>
        public static bool GetCalibrationBoxCentre(Tracking* tracking, out AO.Point centre)
        {
            Tracker tracker = GetTracker(tracking);
            // With no tracker, the centre is the zero point and the result is false.
            // HasCalibrationStart stays false until a mount calibration has begun on this tracker.
            centre = tracker == null ? new AO.Point() : tracker.CalibrationStart;
            return tracker != null && tracker.HasCalibrationStart;
        }

        internal partial class Tracker
        {
            /// <summary>
            /// Thrown inside a calibration when the star cannot be found or the unit is not
            /// connected; the AO calibration finishes as failed, and the mount calibration records
            /// an error, when they catch it.
            /// </summary>
            private class StarLostException : Exception
            {
            }

            /// <summary>
            /// Both lists and the native copy are guarded by the lock on calibrationPoints.
            /// </summary>
            private readonly List<AO.Point> calibrationPoints = new List<AO.Point>();
            private readonly List<float> calibrationDates = new List<float>();
            private AO.Point* calibrationRecords;
            public AO.Point CalibrationStart;
            public bool HasCalibrationStart;
            private AO.Point lastStar;

            public void* CalibrationPoint(int index)
            {
                lock (calibrationPoints)
                    return index < calibrationPoints.Count ? calibrationRecords + index : null;
            }

            public float CalibrationDate(int index)
            {
                lock (calibrationPoints)
                    return index < calibrationDates.Count ? calibrationDates[index] : -1;
            }

            /// <summary>Records a measured position with its time, for the calibration path.</summary>
            private void RecordCalibrationPoint(AO.Point point)
            {
                lock (calibrationPoints)
                {
                    calibrationPoints.Add(point);
                    calibrationDates.Add((float)Now);
                    // The whole native array is rebuilt at the new count, so it always matches the
                    // list: after three points it holds three.
                    Marshal.FreeHGlobal((IntPtr)calibrationRecords);
                    calibrationRecords = (AO.Point*)Marshal.AllocHGlobal(calibrationPoints.Count * sizeof(AO.Point));
                    for (int i = 0; i < calibrationPoints.Count; i++)
                        calibrationRecords[i] = calibrationPoints[i];
                }
            }

            private void BeginCalibration(int status)
            {
                lock (calibrationPoints)
                {
                    calibrationPoints.Clear();
                    calibrationDates.Clear();
                }
                t->UWB = 1;
                Report(status, 0, 0);
                AO.Point star;
                float snr;
                // This first search takes no box. Its result seeds lastStar, and MeasureStar's
                // later searches are centred on it.
                if (!FindStar(t->CalculateCentroid || t->Interface == 0, out star, out snr))
                    throw new StarLostException();
                lastStar = star;
            }

            /// <summary>The star's mean position over a number of new frames, searched near where it last was.</summary>
            private AO.Point MeasureStar(int frames)
            {
                AO.Point mean = new AO.Point();
                for (int i = 0; i < frames; i++)
                {
                    NextFrame();
                    AO.Point star;
                    float snr;
                    // The search box is the guiding box size, but at least 40, centred on the last
                    // star: with size 30 and a star at (100, 100), x and y run from 80 to 120,
                    // clipped to stay one pixel inside the frame.
                    int half = Math.Max(t->GuidingBoxSize, 40) / 2;
                    if (!FindStar(Math.Max(1, (int)lastStar.x - half), Math.Max(1, (int)lastStar.y - half), Math.Min(width - 2, (int)lastStar.x + half), Math.Min(height - 2, (int)lastStar.y + half), out star, out snr))
                    {
                        // The miss is reported through SetStar before the run is abandoned.
                        SetStar(false, star, 0);
                        throw new StarLostException();
                    }
                    SetStar(true, star, snr);
                    lastStar = star;
                    // Each frame adds its share to the mean: two frames at x 100 and 102 give 101.
                    mean.x += star.x / frames;
                    mean.y += star.y / frames;
                }
                // Only the mean is recorded for the calibration path, not each frame.
                RecordCalibrationPoint(mean);
                return mean;
            }

            /// <summary>Ends a calibration: the tracker goes idle and signals CalibrationFinished.</summary>
            private void FinishCalibration(bool success)
            {
                t->UWB = 0;
                t->IsCalibrationSuccessful = success;
                t->AOCalibrated = true;
                t->Action = 0;
                Module1.HandleCalibrationFinished(ci);
            }

            /// <summary>
            /// Moves the mirror to known positions along each axis and measures where the star
            /// goes. The image shift per step along both mirror axes gives the steps-per-pixel
            /// matrix (its inverse) and the angle of the mirror's X axis.
            /// </summary>
            private void AOCalibration()
            {
                const int travel = 60, frames = 2;
                // The sequence is centre, X+, X-, Y+, Y- and centre again, so the mirror ends
                // where it started.
                int[,] positions = { { 0, 0 }, { travel, 0 }, { -travel, 0 }, { 0, travel }, { 0, -travel }, { 0, 0 } };
                int port = t->AOControl;
                AO.Point[] measured = new AO.Point[positions.GetLength(0)];
                try
                {
                    BeginCalibration(Engine.AO_CALIBRATING_START);
                    if (!IsPortOpen(port))
                        throw new StarLostException();
                    for (int k = 0; k < measured.Length; k++)
                    {
                        Report(Engine.AO_CALIBRATING_RUNNING, k + 1, measured.Length);
                        Module1.MotorMoveAbsolute(port, positions[k, 0], positions[k, 1]);
                        measured[k] = MeasureStar(frames);
                    }
                }
                catch (StarLostException)
                {
                    // On failure the mirror goes back to centre before the run finishes.
                    Module1.MotorMoveAbsolute(port, 0, 0);
                    FinishCalibration(false);
                    return;
                }
                catch (AbortedException)
                {
                    Module1.MotorMoveAbsolute(port, 0, 0);
                    // An abort also recentres the mirror, but it is rethrown without calling
                    // FinishCalibration.
                    throw;
                }
                // Image shift per mirror step along each axis, from the two opposite positions:
                // star x 130 at +60 and 70 at -60 gives xx = 60/120 = 0.5 pixel per step.
                float xx = (measured[1].x - measured[2].x) / (2 * travel), xy = (measured[1].y - measured[2].y) / (2 * travel);
                float yx = (measured[3].x - measured[4].x) / (2 * travel), yy = (measured[3].y - measured[4].y) / (2 * travel);
                // Determinant of the shift matrix; near zero means both mirror axes move the star
                // along one line, so no inverse can be formed.
                float det = xx * yy - yx * xy;
                if (Math.Abs(det) < 1e-6)
                {
                    FinishCalibration(false);
                    return;
                }
                GuidingParameters* p = &t->Parameters;
                // The inverse of the 2x2 shift matrix maps image pixels to mirror steps: with xx
                // and yy at 0.5 and no cross terms, det is 0.25 and each diagonal entry is 2 steps
                // per pixel.
                p->StepsPerPixel_XImageToSteps_X = yy / det;
                p->StepsPerPixel_YImageToSteps_X = -yx / det;
                p->StepsPerPixel_XImageToSteps_Y = -xy / det;
                p->StepsPerPixel_YImageToSteps_Y = xx / det;
                p->Angle = (float)Math.Atan2(xy, xx);
                p->IsAOCalibrated = true;
                FinishCalibration(true);
            }

            /// <summary>
            /// Pulses the mount along RA+, RA-, DEC+ and DEC- for the profile's calibration times,
            /// in short pulses, and measures the star's rate on each, its backlash and how far it
            /// went. With the calibration box on, a run ends before the star leaves the box.
            /// </summary>
            private void MountCalibration()
            {
                const int chunk = 500;
                // Pulse codes in the order RA+, RA-, DEC+, DEC-, the same order as the error names
                // and the stored results.
                int[] directions = { 1, 4, 2, 3 };
                float[] vx = new float[4], vy = new float[4], backlash = new float[4], limitX = new float[4], limitY = new float[4];
                string error = null;
                SetST4CalibrationError(null);
                try
                {
                    BeginCalibration(Engine.AO_CALIBRATING_ST4_START);
                    CalibrationStart = lastStar;
                    HasCalibrationStart = true;
                    // A single frame fixes where the first direction starts; each later direction
                    // starts where the previous one stopped.
                    AO.Point position = MeasureStar(1);
                    for (int d = 0; d < 4 && error == null; d++)
                    {
                        // The calibration time is split into 500 ms pulses, at least 2: an RA time
                        // of 3.2 s gives 6.4, rounded to 6, and 0.5 s still gives 2.
                        int chunks = Math.Max(2, (int)Math.Round((d < 2 ? t->RACalTime : t->DECCalTime) * 1000 / chunk));
                        AO.Point start = position, afterFirst = position;
                        int done = 0;
                        for (; done < chunks; done++)
                        {
                            Report(Engine.AO_CALIBRATING_ST4_RUNNING, d * chunks + done + 1, 4 * chunks);
                            // The box test keeps 10 pixels of margin inside half the box: a box of
                            // 100 stops a run once the star is more than 40 pixels from the start
                            // in x or y.
                            if (t->UseCalibrationBox && OutsideBox(position, t->CalibrationBoxSize / 2 - 10))
                                break;
                            Pulse(directions[d], chunk);
                            position = MeasureStar(2);
                            if (done == 0)
                                afterFirst = position;
                        }
                        // The rate is measured from after the first pulse, so the first pulse,
                        // which takes up backlash, is left out.
                        float dx = position.x - afterFirst.x, dy = position.y - afterFirst.y;
                        // done pulses were sent, and the span after the first covers done - 1 of
                        // them: 6 pulses give 2.5 seconds.
                        float seconds = (done - 1) * chunk / 1000f;
                        // Fewer than two pulses, or under one pixel of travel after the first,
                        // counts as no motion.
                        if (done < 2 || Math.Sqrt(dx * dx + dy * dy) < 1)
                        {
                            error = "The star did not move with the " + new[] { "RA+", "RA-", "DEC+", "DEC-" }[d] + " pulses";
                            break;
                        }
                        vx[d] = dx / seconds;
                        vy[d] = dy / seconds;
                        float rate = (float)Math.Sqrt(vx[d] * vx[d] + vy[d] * vy[d]);
                        float first = (float)Math.Sqrt((afterFirst.x - start.x) * (afterFirst.x - start.x) + (afterFirst.y - start.y) * (afterFirst.y - start.y));
                        // Backlash is the part of the first pulse that did not move the star at
                        // the measured rate: at 4 pixels per second, 1.2 pixels in the first pulse
                        // gives 500 - 300 = 200 ms. A first move larger than the rate predicts
                        // gives 0.
                        backlash[d] = Math.Max(0, chunk - first / rate * 1000);
                        limitX[d] = position.x - start.x;
                        limitY[d] = position.y - start.y;
                    }
                }
                catch (StarLostException)
                {
                    error = "The star was lost during the calibration";
                }
                if (error == null)
                    error = CheckAxes(vx, vy);
                if (error != null)
                {
                    SetST4CalibrationError(error);
                    FinishCalibration(false);
                    return;
                }
                GuidingParameters* p = &t->Parameters;
                p->RAPositivePixelsPerSecondX = vx[0];
                p->RAPositivePixelsPerSecondY = vy[0];
                p->RANegativePixelsPerSecondX = vx[1];
                p->RANegativePixelsPerSecondY = vy[1];
                p->DECPositivePixelsPerSecondX = vx[2];
                p->DECPositivePixelsPerSecondY = vy[2];
                p->DECNegativePixelsPerSecondX = vx[3];
                p->DECNegativePixelsPerSecondY = vy[3];
                p->RAPositiveBacklashBumpDuration = (int)backlash[0];
                p->RANegativeBacklashBumpDuration = (int)backlash[1];
                p->DECPositiveBacklashBumpDuration = (int)backlash[2];
                p->DECNegativeBacklashBumpDuration = (int)backlash[3];
                p->RAPositiveLimitX = limitX[0];
                p->RAPositiveLimitY = limitY[0];
                p->RANegativeLimitX = limitX[1];
                p->RANegativeLimitY = limitY[1];
                p->DECPositiveLimitX = limitX[2];
                p->DECPositiveLimitY = limitY[2];
                p->DECNegativeLimitX = limitX[3];
                p->DECNegativeLimitY = limitY[3];
                // Each return time uses the opposite direction's rate, so the RA+ distance is
                // divided by the RA- speed.
                p->RAFromPositiveBumpDuration = ReturnTime(limitX[0], limitY[0], vx[1], vy[1]);
                p->RAFromNegativeBumpDuration = ReturnTime(limitX[1], limitY[1], vx[0], vy[0]);
                p->DECFromPositiveBumpDuration = ReturnTime(limitX[2], limitY[2], vx[3], vy[3]);
                p->DECFromNegativeBumpDuration = ReturnTime(limitX[3], limitY[3], vx[2], vy[2]);
                p->Declination = t->Declination;
                p->RotatorAngle = t->RotatorAngle;
                p->PierSide = t->PierSide;
                p->MountGuideType = t->MountGuideType;
                p->ParallelError = t->ParallelError;
                p->OrthogonalError = t->OrthogonalError;
                p->IsST4Valid = true;
                FinishCalibration(true);
            }

            private bool OutsideBox(AO.Point position, int half)
            {
                return Math.Abs(position.x - CalibrationStart.x) > half || Math.Abs(position.y - CalibrationStart.y) > half;
            }

            /// <summary>Milliseconds of pulsing at a rate that bring the star back over a distance.</summary>
            private static int ReturnTime(float distanceX, float distanceY, float rateX, float rateY)
            {
                // Distance over speed, in milliseconds: 10 pixels at 4 pixels per second gives
                // 2500.
                return (int)(Math.Sqrt(distanceX * distanceX + distanceY * distanceY) / Math.Sqrt(rateX * rateX + rateY * rateY) * 1000);
            }

            /// <summary>
            /// Checks the measured axes: each pair of opposite directions parallel within the
            /// profile's parallel error, and RA at right angles to DEC within its orthogonal error
            /// (both in degrees).
            /// </summary>
            private string CheckAxes(float[] vx, float[] vy)
            {
                double[] a = new double[4];
                for (int d = 0; d < 4; d++)
                    a[d] = Math.Atan2(vy[d], vx[d]) * 180 / Math.PI;
                // Opposite directions should point 180 degrees apart, so one of them is turned
                // half a turn before the comparison.
                if (AngleBetween(a[0], a[1] + 180) > t->ParallelError)
                    return "RA+ and RA- are not parallel";
                if (AngleBetween(a[2], a[3] + 180) > t->ParallelError)
                    return "DEC+ and DEC- are not parallel";
                // AngleBetween never exceeds 180, so RA+ and DEC+ that are 90 or 270 degrees apart
                // both count as orthogonal.
                if (Math.Abs(AngleBetween(a[0], a[2]) - 90) > t->OrthogonalError)
                    return "RA and DEC are not orthogonal";
                return null;
            }

            private static double AngleBetween(double a, double b)
            {
                // The remainder keeps the sign of a - b, so the absolute value lands in 0 to 360,
                // and the far side is folded back: 350 degrees apart gives 10.
                double d = Math.Abs((a - b) % 360);
                return d > 180 ? 360 - d : d;
            }

            private void SetST4CalibrationError(string error)
            {
                t->ST4CalibrationError = error == null ? 0 : Marshal.StringToHGlobalAnsi(error);
            }

            /// <summary>
            /// A guide pulse through the mount guide type: the AO unit's guide port, or ASCOM
            /// through the pipe. It waits for the pulse to end.
            /// </summary>
            private void Pulse(int direction, int milliseconds)
            {
                if (t->MountGuideType == (int)Engine.GuideType.MOUNT_GUIDE_ASCOM)
                {
                    Module1.HandleAscomGuidePulse(ci, direction, milliseconds);
                    // The ASCOM pulse is given 300 ms of extra wait beyond its length; the unit's
                    // port pulse gets none.
                    Thread.Sleep(milliseconds + 300);
                }
                else
                {
                    Module1.MotorST4Pulse(t->AOControl, direction, milliseconds);
                    Thread.Sleep(milliseconds);
                }
            }
        }
    }
}
