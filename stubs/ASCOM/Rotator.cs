// Stand-in for ASCOM.DriverAccess.Rotator (see README, stubs/ASCOM). Choose shows no dialog and
// returns the ProgID of the one rotator driver here, the AO unit's (stubs/RotatorDriver). Like the
// platform, it creates the driver registered under its ProgID and passes every call on to it.
using System;
using ASCOM.Interface;

namespace ASCOM.DriverAccess
{
    public class Rotator : IDisposable
    {
        public const string AORotatorProgID = "AO.Rotator";
        private readonly IRotator driver;

        public static string Choose(string progID)
        {
            return AORotatorProgID;
        }

        public Rotator(string progID)
        {
            driver = (IRotator)CreateDriver(progID);
        }

        /// <summary>Creates the driver registered under progID, from the program's folder.</summary>
        internal static object CreateDriver(string progID)
        {
            Type type = progID == AORotatorProgID ? Type.GetType("AORotatorDriver.AORotator, AORotatorDriver") : null;
            if (type == null)
                throw new Exception("Driver " + progID + " is not registered");
            return Activator.CreateInstance(type);
        }

        public bool Connected
        {
            get { return driver.Connected; }
            set { driver.Connected = value; }
        }

        public void SetupDialog()
        {
            driver.SetupDialog();
        }

        public float StepSize
        {
            get { return driver.StepSize; }
        }

        public float Position
        {
            get { return driver.Position; }
        }

        public float TargetPosition
        {
            get { return driver.TargetPosition; }
        }

        public bool IsMoving
        {
            get { return driver.IsMoving; }
        }

        public void Move(float position)
        {
            driver.Move(position);
        }

        public void MoveAbsolute(float position)
        {
            driver.MoveAbsolute(position);
        }

        public void Halt()
        {
            driver.Halt();
        }

        public void Dispose()
        {
            driver.Dispose();
        }
    }
}
