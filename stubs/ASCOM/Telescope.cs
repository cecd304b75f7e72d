// Stand-in for ASCOM.DriverAccess.Telescope (see README, stubs/ASCOM): the simulated mount of
// stubs/Devices. Choose shows no dialog and returns the one simulated telescope.
using System;
using ASCOM.Interface;
using Devices;

namespace ASCOM.DriverAccess
{
    public class Telescope : IDisposable
    {
        public const string SimulatorProgID = "Simulator.Telescope";
        private bool connected;

        public static string Choose(string progID)
        {
            return SimulatorProgID;
        }

        public Telescope(string progID)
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
                throw new Exception("Telescope not connected");
        }

        public double RightAscension
        {
            get { CheckConnected(); return Mount.RightAscension; }
        }

        public double Declination
        {
            get { CheckConnected(); return Mount.Declination; }
        }

        public double SiteLatitude
        {
            get { CheckConnected(); return Mount.Latitude; }
        }

        public double SiteLongitude
        {
            get { CheckConnected(); return Mount.Longitude; }
        }

        public double Altitude
        {
            get { CheckConnected(); double alt, az; Mount.AltAz(out alt, out az); return alt; }
        }

        public double Azimuth
        {
            get { CheckConnected(); double alt, az; Mount.AltAz(out alt, out az); return az; }
        }

        public PierSide SideOfPier
        {
            // This stub reports only east or west, from the simulated mount's flag, whereas the
            // ASCOM interface also lets a real driver report pierUnknown.
            get { CheckConnected(); return Mount.PierWest ? PierSide.pierWest : PierSide.pierEast; }
        }

        public bool CanPulseGuide
        {
            get { CheckConnected(); return Mount.CanPulseGuide; }
        }

        public void PulseGuide(GuideDirections direction, int duration)
        {
            CheckConnected();
            if (!Mount.CanPulseGuide)
                throw new Exception("PulseGuide is not supported");
            int[] st4 = { 2, 3, 1, 4 };
            Sky.Pulse(st4[(int)direction], duration);
        }

        public void Dispose()
        {
            connected = false;
        }
    }
}
