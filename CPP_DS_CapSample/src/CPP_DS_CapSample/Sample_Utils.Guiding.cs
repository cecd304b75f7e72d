using System;
using System.Threading;

namespace CPP_DS_CapSample
{
    public static unsafe partial class Sample_Utils
    {
        /// <summary>The mirror's travel in steps each way, as Engine.GetMaxAOSteps reports it.</summary>
        internal const int MaxAOSteps = 94;

        /// <summary>Starts guiding on the star found, toward the guide centre (the star itself when none is set).</summary>
        public static bool StartGuide(Tracking* tracking)
        {
            Tracker tracker = GetTracker(tracking);
            if (tracker == null || tracking->UsePoint == 0)
                return false;
            if (tracking->Interface == 0)
                Tracker.SetPoint(ref tracking->Interface, ((AO.Point*)tracking->UsePoint)->x, ((AO.Point*)tracking->UsePoint)->y);
            tracker.BeginGuiding();
            tracking->Locating = tracking->AOCalibrating = false;
            tracking->Guiding = true;
            tracking->UWB = 1;
            tracking->Action = Engine.ACTION_GUIDING;
            return true;
        }

        public static void StopGuide(Tracking* tracking)
        {
            if (tracking == null)
                return;
            if (tracking->Action == Engine.ACTION_GUIDING)
                tracking->Action = 0;
            tracking->Guiding = false;
            tracking->UWB = 0;
        }

        internal partial class Tracker
        {
            private const int StatisticsFrames = 60;
            private readonly float[] errorsX = new float[StatisticsFrames], errorsY = new float[StatisticsFrames];
            private int errorCount, framesToSkip, lastRADirection, lastDECDirection;
            private double lastBumpTime;

            public void BeginGuiding()
            {
                errorCount = framesToSkip = lastRADirection = lastDECDirection = 0;
                lastBumpTime = -1e6;
            }

            /// <summary>
            /// One guiding frame: the star is centroided in the guiding box, its error from the
            /// guide centre plus the dither offset becomes mirror steps through the AO calibration
            /// and the gains, and the mirror moves unless the error is below the minimum
            /// correction or frames are being skipped after a move.
            /// </summary>
            private void GuideStep()
            {
                Report(Engine.AO_GUIDING, 0, 0);
                GuidingParameters* p = &t->Parameters;
                AO.Point* centre = (AO.Point*)t->Interface;
                float targetX = centre->x + p->CurrentDitherX, targetY = centre->y + p->CurrentDitherY;
                int half = Math.Max(t->GuidingBoxSize, 8) / 2;
                AO.Point star;
                float snr;
                bool found = FindStar(Math.Max(1, (int)targetX - half), Math.Max(1, (int)targetY - half), Math.Min(width - 2, (int)targetX + half), Math.Min(height - 2, (int)targetY + half), out star, out snr);
                SetStar(found, star, snr);
                t->CorrectionX = t->CorrectionY = 0;
                if (!found)
                    return;
                float ex = star.x - targetX, ey = star.y - targetY;
                SetPoint(ref t->ErrorPixels, ex, ey);
                UpdateStatistics(ex, ey);
                if (framesToSkip > 0)
                {
                    framesToSkip--;
                }
                else if (Math.Sqrt(ex * ex + ey * ey) >= p->MinimumCorrenction)
                {
                    int sx = (int)Math.Round(-(p->StepsPerPixel_XImageToSteps_X * ex + p->StepsPerPixel_YImageToSteps_X * ey) * p->GainX);
                    int sy = (int)Math.Round(-(p->StepsPerPixel_XImageToSteps_Y * ex + p->StepsPerPixel_YImageToSteps_Y * ey) * p->GainY);
                    if (sx != 0 || sy != 0)
                    {
                        Module1.MotorBumpU(t->AOControl, sx, sy);
                        t->CorrectionX = sx;
                        t->CorrectionY = sy;
                        framesToSkip = p->FramesToSkip;
                        if (p->Delay > 0)
                            Thread.Sleep(p->Delay);
                    }
                }
                BumpMount();
            }

            /// <summary>Mean, standard deviation and RMS of the error over the recent frames.</summary>
            private void UpdateStatistics(float ex, float ey)
            {
                errorsX[errorCount % StatisticsFrames] = ex;
                errorsY[errorCount % StatisticsFrames] = ey;
                errorCount++;
                int n = Math.Min(errorCount, StatisticsFrames);
                double mx = 0, my = 0, qx = 0, qy = 0;
                for (int i = 0; i < n; i++)
                {
                    mx += errorsX[i] / n;
                    my += errorsY[i] / n;
                    qx += errorsX[i] * errorsX[i] / n;
                    qy += errorsY[i] * errorsY[i] / n;
                }
                t->AverageErrorX = (float)mx;
                t->AverageErrorY = (float)my;
                t->RMSMainX = (float)Math.Sqrt(qx);
                t->RMSMainY = (float)Math.Sqrt(qy);
                t->StdDevMainX = (float)Math.Sqrt(Math.Max(0, qx - mx * mx));
                t->StdDevMainY = (float)Math.Sqrt(Math.Max(0, qy - my * my));
            }

            /// <summary>
            /// When the mirror's offset, split into RA and DEC through the mount calibration, passes
            /// the activation level (percent of the mirror's travel) on an axis, the mount is
            /// pulsed to take that offset over, down to the axis' settle level. Pier-side
            /// inversion, the rotator's turn since the calibration (unless derotating), backlash
            /// on reversal and the delay between bumps apply.
            /// </summary>
            private void BumpMount()
            {
                GuidingParameters* p = &t->Parameters;
                if (!p->IsST4Valid || (Now - lastBumpTime) * 1000 < t->DelayBetweenMountBumps)
                    return;
                int mx, my;
                if (!Module1.MotorGetPosition(t->AOControl, out mx, out my))
                    return;
                float det = p->StepsPerPixel_XImageToSteps_X * p->StepsPerPixel_YImageToSteps_Y - p->StepsPerPixel_YImageToSteps_X * p->StepsPerPixel_XImageToSteps_Y;
                if (det == 0)
                    return;
                // The mirror's image shift: the inverse of the steps-per-pixel matrix applied to its position.
                float sx = (p->StepsPerPixel_YImageToSteps_Y * mx - p->StepsPerPixel_YImageToSteps_X * my) / det;
                float sy = (-p->StepsPerPixel_XImageToSteps_Y * mx + p->StepsPerPixel_XImageToSteps_X * my) / det;
                float travel = (float)(MaxAOSteps / Math.Sqrt(p->StepsPerPixel_XImageToSteps_X * p->StepsPerPixel_XImageToSteps_X + p->StepsPerPixel_XImageToSteps_Y * p->StepsPerPixel_XImageToSteps_Y));
                float ra = 1, dec = 1;
                if (t->PierSide != p->PierSide)
                {
                    ra = t->InvertRAEastWest ? -1 : 1;
                    dec = t->InvertDECEastWest ? -1 : 1;
                }
                double turn = t->Derotating ? 0 : t->RotatorAngle - p->RotatorAngle, c = Math.Cos(turn), s = Math.Sin(turn);
                double rx = ra * (c * p->RAPositivePixelsPerSecondX - s * p->RAPositivePixelsPerSecondY), ry = ra * (s * p->RAPositivePixelsPerSecondX + c * p->RAPositivePixelsPerSecondY);
                double dx = dec * (c * p->DECPositivePixelsPerSecondX - s * p->DECPositivePixelsPerSecondY), dy = dec * (s * p->DECPositivePixelsPerSecondX + c * p->DECPositivePixelsPerSecondY);
                double d = rx * dy - dx * ry;
                if (d == 0)
                    return;
                // Seconds of RA+ and DEC+ guiding that move the star by the mirror's shift.
                double a = (sx * dy - sy * dx) / d, b = (rx * sy - ry * sx) / d;
                double raLoad = Math.Abs(a) * Math.Sqrt(rx * rx + ry * ry) / travel * 100, decLoad = Math.Abs(b) * Math.Sqrt(dx * dx + dy * dy) / travel * 100;
                bool bumped = false;
                if (raLoad > t->ActvLvl)
                {
                    int direction = a > 0 ? 1 : 4;
                    float rate = a > 0 ? 1 : Rate(p->RANegativePixelsPerSecondX, p->RANegativePixelsPerSecondY) / Rate(p->RAPositivePixelsPerSecondX, p->RAPositivePixelsPerSecondY);
                    int backlash = lastRADirection != 0 && lastRADirection != direction ? (a > 0 ? p->RAPositiveBacklashBumpDuration : p->RANegativeBacklashBumpDuration) : 0;
                    MountPulse(direction, (int)(Math.Abs(a) * (1 - t->RASettleLvl / raLoad) / rate * 1000) + backlash);
                    lastRADirection = direction;
                    bumped = true;
                }
                if (decLoad > t->ActvLvl)
                {
                    int direction = b > 0 ? 2 : 3;
                    float rate = b > 0 ? 1 : Rate(p->DECNegativePixelsPerSecondX, p->DECNegativePixelsPerSecondY) / Rate(p->DECPositivePixelsPerSecondX, p->DECPositivePixelsPerSecondY);
                    int backlash = lastDECDirection != 0 && lastDECDirection != direction ? (b > 0 ? p->DECPositiveBacklashBumpDuration : p->DECNegativeBacklashBumpDuration) : 0;
                    MountPulse(direction, (int)(Math.Abs(b) * (1 - t->DECSettleLvl / decLoad) / rate * 1000) + backlash);
                    lastDECDirection = direction;
                    bumped = true;
                }
                if (bumped)
                    lastBumpTime = Now;
            }

            private static float Rate(float x, float y)
            {
                return (float)Math.Sqrt(x * x + y * y);
            }

            /// <summary>A mount bump while guiding; the mirror keeps guiding while the mount moves.</summary>
            private void MountPulse(int direction, int milliseconds)
            {
                if (t->MountGuideType == (int)Engine.GuideType.MOUNT_GUIDE_ASCOM)
                    Module1.HandleAscomGuidePulse(ci, direction, milliseconds);
                else
                    Module1.MotorST4Pulse(t->AOControl, direction, milliseconds);
            }
        }
    }
}
