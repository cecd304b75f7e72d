using System;
using ZENMETIX.MoreMath;


namespace ZENMETIX.Astronomy
{
    /// <summary>
    /// A class that calculates the rotation rate from a given set of position coordinates
    /// </summary>
    public class RotationRate
    {
        /// <summary>
        /// Stelar coordinates
        /// </summary>
        public StelarCoordinates Coordinates;

        /// <summary>
        /// The last measured azimuth angle
        /// </summary>
        Angle LastMeasuredAzimuth;

        /// <summary>
        /// Default constructor
        /// </summary>
        public RotationRate()
        {
            // -1 is a marker for "not measured yet", since valid azimuths are never negative here.
            LastMeasuredAzimuth = -1.0;
            Coordinates = new StelarCoordinates();
        }
        /// <summary>
        /// Calculates the parallactic angle from some stelar coordinates
        /// </summary>
        /// <param name="coordinates">The stelar coordinates</param>
        /// <returns>Parallactic angle in Hours</returns>
        static public double GetRotationRate(StelarCoordinates coordinates)
        {
            Angle Altitude = 0.0;
            Angle Azimuth = 0.0;
            Angle HourAngle = 0.0;
            Angle Longitude = 0.0;
            Angle Latitude = 0.0;

            try
            {
                coordinates.GetHorizontalCoordinates(ref HourAngle, ref Altitude, ref Azimuth);
                coordinates.GetGeographicalCoordinates(ref Latitude, ref Longitude);
                // Exact floating-point comparisons only catch these exact values; nearby angles
                // fall through to the formula.
                if ((Azimuth.DegreeValue() == 90.0) || (Azimuth.DegreeValue() == 270.0))
                {
                    return 0;
                }
                if ((Altitude.DegreeValue() == 90.0) || (Altitude.DegreeValue() == -90.0))
                {
                    // At the zenith or nadir, cos(altitude) is 0, so NaN is returned instead of
                    // dividing by zero.
                    return double.NaN;
                }
                // 15.2 * cos(lat) * cos(az) / cos(alt). For example, lat 0, az 0 and alt 60
                // degrees give 15.2*1*1/0.5 = 30.4. The sign follows cos(az), so the direction
                // flips across east and west.
                return 15.2 * Math.Cos(Latitude) * Math.Cos(Azimuth) / Math.Cos(Altitude);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Calculates the paralactic angle from the Altitude, Azimuth and latitude
        /// </summary>
        /// <param name="altitude">The altitude angle</param>
        /// <param name="azimuth">The azimuth angle</param>
        /// <param name="latitude">The latitude of the telescope</param>
        /// <returns>Parallactic angle in Hours</returns>
        static public double GetRotationRate(Angle altitude, Angle azimuth, Angle latitude)
        {
            try
            {
                if ((azimuth.DegreeValue() == 90.0) || (azimuth.DegreeValue() == 270.0))
                {
                    return 0;
                }
                if ((altitude.DegreeValue() == 90.0) || (altitude.DegreeValue() == -90.0))
                {
                    return double.NaN;
                }
                // Same formula as the coordinates overload; the inputs are in radians.
                return 15.2 * Math.Cos(latitude) * Math.Cos(azimuth) / Math.Cos(altitude);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void SetStelarCoordinates(StelarCoordinates coordinates)
        {
            Coordinates = coordinates;

        }
        /// <summary>
        /// Throws if Coordinates was replaced by one without both positions set.
        /// </summary>
        public double GetRotationRate()
        {
            try
            {
                return GetRotationRate(Coordinates);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
