/*
 * Wraps an ASCOM telescope driver behind a connection flag, read-only position properties and
 * pulse guiding. Setup shows the ASCOM chooser and stores the chosen ProgID. Setting Connected to
 * true creates the Telescope for that ProgID, running Setup first if none is stored, and setting
 * it false disconnects and disposes it. Every reading property and PulseGuide checks Connected
 * first and throws when the mount is not connected, except MPierSide, which answers pierUnknown.
 */
using System;

using ASCOM;
using ASCOM.DriverAccess;
using ASCOM.Interface;



namespace AOUtils
{
    public class ASCOMMount
    {

        /// <summary>
        /// Driver object; null until a connection is made and again after a disconnect, and only
        /// the Connected setter creates or clears it.
        /// </summary>
        private Telescope T;
        /// <summary>
        /// Kept across disconnects, so a later reconnect reuses the chosen driver without showing
        /// the chooser again.
        /// </summary>
        private string progID = "";

        public ASCOMMount()
        { }
       
        public bool Setup()
        {
            // An empty result from the chooser counts as no driver picked, and progID stays empty
            // so the next connect asks again.
            progID = ASCOM.DriverAccess.Telescope.Choose("");
            if (progID == "")
            {
                return false;
            }
            else
                return true;


        }

        public bool Connected
        {
            get {
                if (T == null)
                {
                    return false;
                }
                
                return T.Connected; 
            }
            set {
                if (value)
                {
                    if ((T != null)&&(T.Connected==true))//already connected
                    return;

                    // Setup runs only when no ProgID is stored; if the chooser yields nothing, the
                    // setter returns without error and Connected stays false.
                    if (progID == "" && Setup()== false) //setup failed
                    return;

                    if (T != null) //release the dropped connection's object
                    T.Dispose();
                    T = new Telescope(progID);
                    T.Connected = true;
                }
                else
                {
                    if (T == null || T.Connected == false)
                    return; //already disconnected

                    // The driver is told to disconnect before it is disposed, then the field is
                    // cleared so the getter reports false.
                    T.Connected = false;
                    T.Dispose();
                    T = null;
                    
                }
            }
        }

        public double DEC
        {
            get
            {
                // Connected is read through the property, so this asks the driver for its live
                // state and not just whether T exists.
                if (Connected == false)
                {
                    throw new Exception("Telescope not connected");
                }

                return T.Declination; 
            }
        }

        public double RA
        {
            get
            {
                if (Connected == false)
                {
                    throw new Exception("Telescope not connected");
                }
                return T.RightAscension;
            }
        }

        public double Azimuth
        {
             get
            {
                if (Connected == false)
                {
                    throw new Exception("Telescope not connected");
                }
                return T.Azimuth; }
        }

        public double Altitude
        {
            get
            {
                if (Connected == false)
                {
                    throw new Exception("Telescope not connected");
                }
                return T.Altitude; }
        }

        public double Latitude
        {
            get
            {
                if (Connected == false)
                {
                    throw new Exception("Telescope not connected");
                }
                return T.SiteLatitude; }
        }

        public double Longitude
        {
            get
            {
                if (Connected == false)
                {
                    throw new Exception("Telescope not connected");
                }
                return T.SiteLongitude; }
        }

        public ASCOM.Interface.PierSide MPierSide
        {
            get 
            {
                if (Connected == false)
                {
                    return ASCOM.Interface.PierSide.pierUnknown;
                }
                // SideOfPier is read once as a probe: drivers that do not support it throw, which
                // is reported as pierUnknown; on success it is read again for the returned value.
                try
                {
                    ASCOM.Interface.PierSide s = T.SideOfPier;
                }
                catch
                {
                    return ASCOM.Interface.PierSide.pierUnknown;

                }
                return T.SideOfPier;

            }
        }

        public enum MountPierSide
        {
            East = 0,
            West = 1,
            Unknown = 2
        }

        public void PulseGuide(int direction, int duration)
        {
            if (Connected == false)
            {
                throw new Exception("Telescope not connected");
            }
            ASCOM.Interface.GuideDirections MyDir = ASCOM.Interface.GuideDirections.guideEast;
            // Codes 1 to 4 map to East, North, South, West; any other code keeps the default East.
            // Duration goes to the driver unchanged, and ASCOM takes it as milliseconds.
            if (direction == 1)
                MyDir = ASCOM.Interface.GuideDirections.guideEast;
            if (direction == 2)
                MyDir = ASCOM.Interface.GuideDirections.guideNorth;
            if (direction == 3)
                MyDir = ASCOM.Interface.GuideDirections.guideSouth;
            if (direction == 4)
                MyDir = ASCOM.Interface.GuideDirections.guideWest;

            T.PulseGuide(MyDir,duration);
        }

        public bool CanPulseGuide
        {
            get
            {
                if (Connected == false)
                {
                    throw new Exception("Telescope not connected");
                }
                return T.CanPulseGuide;
            }
        }

        
    }
}
