// Stand-in for the telescope mount (see README, stubs/Devices): where it points, the site and
// the clock. Guide pulses act on the sky (Sky.Pulse).
using System;

namespace Devices
{
    public static class Mount
    {
        /// <summary>Site in degrees, longitude positive to the east.</summary>
        public static double Latitude, Longitude;
        /// <summary>Pointing: RA in hours, Dec in degrees.</summary>
        public static double RightAscension, Declination;
        /// <summary>Side of pier, set by the last slew: west of the pier after a meridian flip.</summary>
        public static bool PierWest;
        public static bool CanPulseGuide;

        /// <summary>Points the mount one hour west of the meridian, on the east side of the pier.</summary>
        public static void Reset()
        {
            Latitude = 38.7;
            Longitude = -9.1;
            Declination = 22.0;
            RightAscension = ((SiderealTime - 1) % 24 + 24) % 24;
            PierWest = false;
            CanPulseGuide = true;
        }

        /// <summary>Local mean sidereal time in hours, from the clock.</summary>
        public static double SiderealTime
        {
            get
            {
                double days = (DateTime.UtcNow - new DateTime(2000, 1, 1, 11, 58, 55, 816, DateTimeKind.Utc)).TotalDays;
                double degrees = 280.46061837 + 360.98564736629 * days + Longitude;
                return ((degrees / 15) % 24 + 24) % 24;
            }
        }

        /// <summary>Altitude and azimuth in degrees (azimuth from north through east) of where the mount points.</summary>
        public static void AltAz(out double altitude, out double azimuth)
        {
            double h = (SiderealTime - RightAscension) * 15 * Math.PI / 180;
            double d = Declination * Math.PI / 180, l = Latitude * Math.PI / 180;
            double alt = Math.Asin(Math.Sin(l) * Math.Sin(d) + Math.Cos(l) * Math.Cos(d) * Math.Cos(h));
            double az = Math.Atan2(-Math.Cos(d) * Math.Sin(h), Math.Sin(d) * Math.Cos(l) - Math.Cos(d) * Math.Cos(h) * Math.Sin(l));
            altitude = alt * 180 / Math.PI;
            azimuth = (az * 180 / Math.PI + 360) % 360;
        }
    }
}
