// Stand-in for ASCOM.DriverAccess.Rotator (see README, stubs/ASCOM). Choose shows no dialog and
// returns the one simulated rotator. It keeps its position in degrees and turns at a fixed speed.
using System;
using System.Diagnostics;

namespace ASCOM.DriverAccess
{
    public class Rotator : IDisposable
    {
        public const string SimulatorProgID = "AO.Rotator";
        private const float DegreesPerSecond = 20;
        private bool connected;
        private float from, target;
        private Stopwatch clock = Stopwatch.StartNew();

        public static string Choose(string progID)
        {
            return SimulatorProgID;
        }

        public Rotator(string progID)
        {
            if (progID != SimulatorProgID)
                throw new Exception("Driver " + progID + " is not registered");
        }

        public bool Connected
        {
            get { return connected; }
            set { connected = value; }
        }

        private void CheckConnected()
        {
            if (!connected)
                throw new Exception("Rotator not connected");
        }

        public void SetupDialog()
        {
        }

        public float StepSize
        {
            get { CheckConnected(); return 0.05f; }
        }

        public float Position
        {
            get
            {
                CheckConnected();
                float travel = (float)Math.Min(Math.Abs(target - from), DegreesPerSecond * clock.Elapsed.TotalSeconds);
                return from + Math.Sign(target - from) * travel;
            }
        }

        public float TargetPosition
        {
            get { CheckConnected(); return target; }
        }

        public bool IsMoving
        {
            get { return Position != target; }
        }

        public void MoveAbsolute(float position)
        {
            from = Position;
            target = position;
            clock.Restart();
        }

        public void Move(float relative)
        {
            MoveAbsolute(TargetPosition + relative);
        }

        public void Halt()
        {
            from = target = Position;
        }

        public void Dispose()
        {
            connected = false;
        }
    }
}
