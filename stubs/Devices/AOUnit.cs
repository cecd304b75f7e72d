// Stand-in for the AO unit (see README, stubs/Devices): its serial port, tip-tilt mirror, guide
// port, heater and rotator motor. Every answer comes from this state and the commands sent.
using System;
using System.Diagnostics;

namespace Devices
{
    public static class AOUnit
    {
        /// <summary>Mirror travel in motor steps from the centre, each way.</summary>
        public const int MaxSteps = 94;
        public const double RotatorStepsPerDegree = 20;
        /// <summary>Image shift per mirror step in pixels, and the image angle of the mirror's X axis in degrees.</summary>
        public static double StepPixels, AxisAngle;
        /// <summary>A jammed mirror does not move.</summary>
        public static bool Jammed, HasHeater;
        public static byte[] Version;
        public static double Ambient;
        public static bool PowerSaver;

        static bool open;
        static int x, y, zeroX, zeroY;
        static double heaterFrom, heaterTarget;
        static Stopwatch heaterClock;
        static int rotatorFrom, rotatorTarget, rotatorSpeed;
        static Stopwatch rotatorClock;

        internal static void Reset()
        {
            StepPixels = 0.1;
            AxisAngle = 12;
            Jammed = false;
            HasHeater = true;
            Version = new byte[] { 1, 7 };
            Ambient = 4;
            PowerSaver = true;
            open = false;
            x = y = zeroX = zeroY = 0;
            heaterFrom = heaterTarget = Ambient;
            heaterClock = Stopwatch.StartNew();
            rotatorFrom = rotatorTarget = 0;
            rotatorSpeed = 500;
            rotatorClock = Stopwatch.StartNew();
        }

        public static bool IsOpen
        {
            get { return open; }
        }

        public static bool Open()
        {
            open = true;
            return true;
        }

        /// <summary>The version bytes, or null with the port closed.</summary>
        public static byte[] ReadVersion()
        {
            return open ? (byte[])Version.Clone() : null;
        }

        /// <summary>The mirror position as the unit's counters read it.</summary>
        public static void GetPosition(out int cx, out int cy)
        {
            cx = x - zeroX;
            cy = y - zeroY;
        }

        /// <summary>A relative move; false when an end of travel stops it, or with the port closed.</summary>
        public static bool Bump(int dx, int dy)
        {
            return MoveTo(x - zeroX + dx, y - zeroY + dy);
        }

        /// <summary>A move to a counter position; false when an end of travel stops it.</summary>
        public static bool MoveTo(int cx, int cy)
        {
            if (!open || Jammed)
                return false;
            int nx = Math.Max(-MaxSteps, Math.Min(MaxSteps, cx + zeroX));
            int ny = Math.Max(-MaxSteps, Math.Min(MaxSteps, cy + zeroY));
            bool free = nx == cx + zeroX && ny == cy + zeroY;
            x = nx;
            y = ny;
            return free;
        }

        /// <summary>One levelling try: the mirror moves up to 20 steps toward the centre. True once it is there; the counters then read 0.</summary>
        public static bool Centre()
        {
            if (!open)
                return false;
            if (!Jammed)
            {
                x -= Math.Sign(x) * Math.Min(Math.Abs(x), 20);
                y -= Math.Sign(y) * Math.Min(Math.Abs(y), 20);
            }
            if (x != 0 || y != 0)
                return false;
            zeroX = zeroY = 0;
            return true;
        }

        public static void ZeroCounters()
        {
            if (!open)
                return;
            zeroX = x;
            zeroY = y;
        }

        /// <summary>The motors run to their end stops and back to the centre, and the counters restart.</summary>
        public static void ResetHard()
        {
            if (!open || Jammed)
                return;
            x = y = zeroX = zeroY = 0;
        }

        /// <summary>End-of-travel flags: 1 X+, 2 X-, 4 Y+, 8 Y-.</summary>
        public static int ReadEndOfTravel()
        {
            return (x == MaxSteps ? 1 : 0) | (x == -MaxSteps ? 2 : 0) | (y == MaxSteps ? 4 : 0) | (y == -MaxSteps ? 8 : 0);
        }

        /// <summary>A pulse on the guide port; see Sky.Pulse for the directions.</summary>
        public static bool ST4Pulse(int direction, int milliseconds)
        {
            if (!open)
                return false;
            Sky.Pulse(direction, milliseconds);
            return true;
        }

        internal static void ImageShift(out double dx, out double dy)
        {
            double a = AxisAngle * Math.PI / 180;
            dx = StepPixels * (x * Math.Cos(a) - y * Math.Sin(a));
            dy = StepPixels * (x * Math.Sin(a) + y * Math.Cos(a));
        }

        /// <summary>The unit's temperature in degrees C; it follows the heater with a 20 s time constant.</summary>
        public static double Temperature
        {
            get { return heaterTarget + (heaterFrom - heaterTarget) * Math.Exp(-heaterClock.Elapsed.TotalSeconds / 20); }
        }

        /// <summary>The heater's set point in thousandths of a degree; 0 switches it off.</summary>
        public static void SetHeater(int value)
        {
            if (!open || !HasHeater)
                return;
            heaterFrom = Temperature;
            heaterTarget = value > 0 ? value / 1000.0 : Ambient;
            heaterClock.Restart();
        }

        /// <summary>The rotator motor's position in steps; it moves at its speed toward the target.</summary>
        public static int RotatorPosition
        {
            get
            {
                int travel = (int)Math.Min(Math.Abs(rotatorTarget - rotatorFrom), rotatorSpeed * rotatorClock.Elapsed.TotalSeconds);
                return rotatorFrom + Math.Sign(rotatorTarget - rotatorFrom) * travel;
            }
        }

        public static bool RotatorIsMoving
        {
            get { return RotatorPosition != rotatorTarget; }
        }

        public static double RotatorAngle
        {
            get { return RotatorPosition / RotatorStepsPerDegree; }
        }

        /// <summary>Starts the motor toward a step, at a speed in steps per second.</summary>
        public static bool RotatorMoveTo(int step, int speed)
        {
            if (!open)
                return false;
            rotatorFrom = RotatorPosition;
            rotatorTarget = step;
            rotatorSpeed = Math.Max(1, speed);
            rotatorClock.Restart();
            return true;
        }

        public static void RotatorHalt()
        {
            rotatorFrom = rotatorTarget = RotatorPosition;
        }

        /// <summary>Sets the motor's step counter without moving it.</summary>
        public static void RotatorSetPosition(int step)
        {
            if (open)
                rotatorFrom = rotatorTarget = step;
        }
    }
}
