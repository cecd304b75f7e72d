using System;
using CALDAFEN.Utils.XMLConfig;
using ASCOM.DriverAccess;
using ASCOM.Interface;
using ASCOM;
using System.Threading;
using ZENMETIX.Astronomy;
using AOUtils;
using ZENMETIX.MoreMath;

namespace AOUtils
{
    /// <summary>
    /// Nearly all state is static, so every instance shares one rotator, mount and derotation
    /// thread.
    /// </summary>
    public class ASCOMRotator:IDisposable
    {
        static ASCOM.DriverAccess.Rotator R; /// The rotator object

        System.Threading.Thread DeRotatorThread;
        /// <summary>
        /// Milliseconds between single rotator steps, derived from the rotation rate in
        /// UpdateDeRotateRate.
        /// </summary>
        public static int DeRotatorTimeInterval;//Time to wait between rotator bumps

        static double StepsPerDegree; ///< The number of steps per degree angle of rotation
        public static bool IsDerotationReverse; ///< The derotator rotation direction
        public static ASCOMMount M;
        static Angle Latitude;
        static Angle Longitude;
        static Angle Declination;
        static Angle RightAscension;
        static Angle Altitude;
        static Angle Azimuth;
        static Angle HourAngle;
        static StelarCoordinates Coordinates;
        static bool HasAltAz;
        static bool Bump;
        static int NrBumps;
        static bool DerotationRateReverse;

        /// <summary>
        /// Thread loop: it recomputes the rate, waits one interval, then moves the rotator by one
        /// step size in the current direction, unless the rate is zero. StopDeRotator is reset to
        /// false on exit so that StopDeRotate can see the thread has ended.
        /// </summary>
        public static void DeRotatorProc()
        {

            while (true)
            {
                if (StopDeRotator)
                {
                    StopDeRotator = false;
                    return;
                }
                UpdateDeRotateRate();
                if (DeRotatorTimeInterval > 5000)
                {
                    int i = DeRotatorTimeInterval;
                    // Long waits are cut into 5 s slices so a stop request is noticed within about
                    // 5 s. For example, 12000 ms becomes 5000 + 5000 + 2000.
                    while (i > 5000)
                    {
                        System.Threading.Thread.Sleep(5000);
                        i = i - 5000;
                        if (StopDeRotator)
                        {
                            StopDeRotator = false;
                            return;
                        }
                    }
                    if (i > 0)
                    {
                        System.Threading.Thread.Sleep(i);
                    }
                }
                else
                {
                    System.Threading.Thread.Sleep(DeRotatorTimeInterval);
                }
                if (StopDeRotator)
                {
                    StopDeRotator = false;
                    return;
                }
                if (Bump == false)
                {
                    continue;
                }
                // The two reverse flags act as an XOR: the rate sign and the user setting each
                // flip the direction, and both together cancel out.
                bool reverse = false;
                if (DerotationRateReverse == true)
                {
                    reverse = !reverse;
                }
                if (IsDerotationReverse == true)
                {
                    reverse = !reverse;
                }

                if (reverse == true)
                {
                    R.Move(R.StepSize);
                    NrBumps++;
                }
                else
                {
                    R.Move(-R.StepSize);
                    NrBumps++;
                }

            }
        }
        string progID = ""; ///< The ASCOM program ID
        public ASCOMRotator()
        {
            // StopDeRotator starts true, so StopDeRotate will not block before a thread has been
            // started.
            StopDeRotator = true;
            IsDerotationReverse = false; 
            Latitude = 0.0;
            Longitude = 0.0;
            Declination = 0.0;
            RightAscension = 0.0;
            Altitude = 0.0;
            Azimuth = 0.0;
            HourAngle = 0.0;
            Coordinates = new StelarCoordinates();
            HasAltAz = false;
            M = null;
            Bump = false;
            DerotationRateReverse = false;
        }
        public void SetData(double latitude, double longitude, double dec, double ra)
        {
            // All four are taken as radians, as the Rotator control passes them. They are converted
            // to degrees and hours for StelarCoordinates, which throws on out-of-range values.
            // These are equatorial coordinates, so the alt/az path of an earlier call is left.
            Latitude.RadianValue = latitude;
            Longitude.RadianValue = longitude;
            Declination.RadianValue = dec;
            RightAscension.RadianValue = ra;
            HasAltAz = false;
            Coordinates.SetGeography(Longitude.DegreeValue(), Latitude.DegreeValue());
            Coordinates.SetEquatorialCoordinates(RightAscension.HourValue(), Declination.DegreeValue());
            Coordinates.GetHorizontalCoordinates(ref HourAngle, ref Altitude, ref Azimuth);
        }
        /// <summary>
        /// Selects the alt/az path in GetDeRotateRate, until the equatorial SetData is called. M
        /// must then be set before derotation starts.
        /// </summary>
        public void SetData(double latitude, double azi, double alt)
        {
            Latitude.RadianValue = latitude;
            Altitude.RadianValue = alt;
            Azimuth.RadianValue = azi;
            HasAltAz = true;

        }

        public void SetDeRotationReverse(bool reverse)
        {
            IsDerotationReverse = reverse; // Change derotator rotation direction
        }

        public void SetMount(ASCOMMount m)
        {
            M = m;
        }

        /// <summary>
        /// Displays the default ASCOM rotator setup dialog
        /// Returns true if the setup dialog went OK
        /// </summary>
        public bool Setup()
        {
            if (progID == "" || R == null)
            {
                // The first call, and any call before a driver object exists, only selects a
                // driver; later calls open that driver's setup dialog, which requires R to be
                // connected already.
                progID = ASCOM.DriverAccess.Rotator.Choose("SteadyStar Rotator");
            }
            else
            {
                R.SetupDialog();
            }
            if (progID == "")
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Moves the rotator to a new absolut position.
        /// </summary>
        /// <param name="angle">The new position in degrees</param>
        public void MoveAbsolut(float angle)
        {
            R.MoveAbsolute(angle);

        }
        /// <summary>
        /// Rotates the rotator by the angle specified
        /// </summary>
        /// <param name="angle">The rotation diffrence</param>
        public void Move(float angle)
        {
            R.Move(angle);

        }
        /// <summary>
        /// Stops the rotation
        /// </summary>
        public void Halt()
        {
            R.Halt();
        }
        /// <summary>
        /// Reads the current angle in degrees
        /// </summary>
        public float Angle
        {
            get
            {
                return R.Position;
            }
        }
        /// <summary>
        /// Reads the angle to which the Rotator should turn.
        /// </summary>
        public float Target
        {
            get
            {
                return R.TargetPosition;
            }
        }
        /// <summary>
        /// Is the rotator rotating?
        /// </summary>
        public bool IsMoving
        {
            get
            {
                return R.IsMoving;
            }
        }

        /// <summary>
        ///Is the rotator connected to the PC and ready for access
        ///Returns :
        ///<c> true </c> if the link between PC and device is formed and communication is possible, otherwise <c>false</c>.
        /// </summary>
        public bool Connected
        {
            get
            {
                if (R == null)
                    return false;
                return R.Connected;
            }
            set
            {
                // Setting false does nothing here; the device is only disconnected in Dispose.
                if (value)
                {
                    if (R != null)
                    {
                        if (R.Connected == true) 
                            return;
                    }
                    if (progID == "")
                    {
                        if (Setup() == false) 
                            return;
                    }
                    
                    // A new driver object is created and replaces any earlier one that was
                    // disconnected, which is released first.
                    if (R != null)
                        R.Dispose();
                    R= new ASCOM.DriverAccess.Rotator(progID);
                    R.Connected = true;
                    //OK, maybe it's obvious, but watch out for value=false!
                }
            }
        }

        /// <summary>
        /// Start the derotation procedure
        /// </summary>
        /// <returns>true : Success</returns>
        public bool StartDeRotate()
        {
            // Reading the step size first makes a missing or failing rotator abort the start
            // before any thread is launched.
            NrBumps = 0;
            if (!GetStepsPerDegree())
            {
                return false;
            }
            UpdateDeRotateRate();
            if (DeRotatorThread != null)
            {
                // An earlier loop that is still running is stopped first, so only one loop moves
                // the rotator.
                StopDeRotate();
                DeRotatorThread = null;
            }
            StopDeRotator = false;
            // A failing rotator or mount call, as when the mount disconnects, ends the loop and
            // not the process.
            DeRotatorThread = new System.Threading.Thread(new System.Threading.ThreadStart(delegate
            {
                try { DeRotatorProc(); } catch { }
            }));
            DeRotatorThread.Start();
            return true;
        }
        /// <summary>
        /// Updates the rate of rotation for the derotation procedure
        /// Should be called whenever the target is change or the mount is moved
        /// Returns true if sucessfull.
        /// </summary>
        public static bool UpdateDeRotateRate()
        {
            double sp = StepsPerDegree; ///< Local copy of StepsPerDegree
            double rate = GetDeRotateRate();
            // A zero rate leaves the direction unchanged and polls every 5 s, and the thread does
            // not move the rotator.
            if (rate == 0)
            {
                DeRotatorTimeInterval = 5000;
                Bump = false;
                return true;
            }
            DerotationRateReverse = false;
            if (rate < 0)
            {
                rate = -rate;
                DerotationRateReverse = true;
            }
            // Interval in ms for one step: rate/3600 is taken as the amount per second. For
            // example, sp = 0.1 and rate = 36 give 1000*0.1/0.01 = 10000 ms. A NaN rate makes the
            // cast produce an undefined int.
            DeRotatorTimeInterval = (int)System.Math.Round(1000.0 * sp / (rate / 3600.0), 0);
            Bump = true;
            return true;
        }
        /// <summary>
        /// Reads the value of steps per degree from the rotator driver
        /// Returns true if sucessfull
        /// </summary>
        public static bool GetStepsPerDegree()
        {
            try
            {
                StepsPerDegree = R.StepSize;
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Calculates the parallactic angle.
        /// </summary>
        public static double GetDeRotateRate()
        {
            if (HasAltAz)
            {
                // The mount altitude and azimuth are read in degrees on every update; latitude
                // comes from the last SetData call.
                Altitude.SetDegreeValue(M.Altitude);
                Azimuth.SetDegreeValue(M.Azimuth);
                return RotationRate.GetRotationRate(Altitude, Azimuth, Latitude);
            }
            return RotationRate.GetRotationRate(Coordinates);
        }
        /// <summary>
        /// Shared flag between the caller and the thread; it is set by StopDeRotate and cleared by
        /// StartDeRotate and by the thread when it exits.
        /// </summary>
        public static bool StopDeRotator = true;
        /// <summary>
        /// Stops the derotation process.
        /// </summary>
        public void StopDeRotate()
        {
            StopDeRotator = true;
            // Blocks until the thread clears the flag, which can take up to about 5 s plus one
            // move. With no thread running, as after a failed start, it does not wait.
            while (StopDeRotator == true && DeRotatorThread != null && DeRotatorThread.IsAlive)
            {
                System.Threading.Thread.Sleep(1000);
            }
        }
        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            StopDeRotate();
            if (R != null)
            {
                R.Connected = false;
                R.Dispose();
                R = null;
                // Forces a collection so the driver COM object is released at once.
                GC.Collect();
            }
        }
    }
}
