using System;
using ZENMETIX.MoreMath;


/// <summary>
/// A sub-section of astronomical routines for,
/// for now only horizontal coordinates conversion routines
/// </summary>
namespace ZENMETIX.Astronomy
{
    /// <summary>
    /// Astronomical stelar coordinates conversion
    /// Goal: provide conversion from equatorial coordinates to 
    /// horizontal coordinates
    /// 
    /// </summary>
    public class StelarCoordinates
    {
        /// <summary>
        /// The current Declination
        /// </summary>
        Angle Dec;

        /// <summary>
        /// The current right Ascencion
        /// </summary>
        Angle RA;

        /// <summary>
        /// The telescope longitude
        /// </summary>
        Angle Longitude;

        /// <summary>
        /// The telescope Latitude
        /// </summary>
        Angle Latitude;

        /// <summary>
        /// Has the call set the Geographic coordinates flag
        /// </summary>
        bool HasGeoLocation;

        /// <summary>
        /// Has the call set the RA/Dec coordinates call
        /// </summary>
        bool HasEquatorialCoordinates;

        /// <summary>
        /// Default constructor
        /// </summary>
        public StelarCoordinates()
        {
            Dec = 0.0;
            RA = 0.0;
            Longitude = 0.0;
            Latitude = 0.0;
            HasGeoLocation = false;
            HasEquatorialCoordinates = false;
        }
        /// <summary>
        /// Sets the Current Equatorial coordinates
        /// </summary>
        /// <param name="ra">Right Ascension in hours bewteen 0 and 24</param>
        /// <param name="dec">Declination in degrees beetween -90 and 90</param>
        public void SetEquatorialCoordinates(double ra, double dec)
        {
            // RA must be in [0, 24); 24.0 itself is rejected.
            if((ra >= 24.0) || (ra < 0.0)) 
            {
                throw new System.ArgumentOutOfRangeException("ra", "ra must be a value between 0 and 24 hours");
            }
            // +90 degrees is rejected, so the exact north pole cannot be set.
            if ((dec >= 90.0) || (dec < -90.0)) 
            {
                throw new System.ArgumentOutOfRangeException("dec", "dec must be a value between -90 and 90 degrees");
            }
            RA.SetHourValue(ra);
            Dec.SetDegreeValue(dec);
            HasEquatorialCoordinates = true;

        }
        /// <summary>
        /// Set the geographic coordinates
        /// </summary>
        /// <param name="longitude">Longitude in degrees bewteen 0 and 360</param>
        /// <param name="latitude">Latitude in degrees beetween -90 and 90</param>
        public void SetGeography( double longitude, double latitude)
        {
                // Accepts [-180, 360), so both signed and 0..360 east longitudes pass.
                if ((longitude >= 360.0) || (longitude < -180.0))
                {
                    throw new System.ArgumentOutOfRangeException("longitude", "longitude must be a value between 0 and 360 degrees");
                }
                if ((latitude >= 90.0) || (latitude < -90.0)) 
                {
                    throw new System.ArgumentOutOfRangeException("latitude", "latitude must be a value between -90 and 90 degrees");
                    
                }
                Longitude.SetDegreeValue(longitude);
                Latitude.SetDegreeValue(latitude);
                HasGeoLocation = true;

        }
        /// <summary>
        /// Caculates the MEAN SIDERAL TIME of the current UTC Time
        /// </summary>
        static public Angle GetGSTTime()
        {
            // J2000.0 reference epoch expressed in UTC.
            System.DateTime J2000 = new System.DateTime(2000,1,1,11,58,55,816);

            TimeSpan Span = System.DateTime.UtcNow - J2000;

            Angle A = new Angle();

            // Mean sidereal angle in degrees, unreduced. It grows by about 361 degrees per day,
            // and callers wrap it with IEEERemainder.
            A.SetDegreeValue(Span.TotalDays * 360.98564736629 + 280.46061837);

            return A;
        }
        /// <summary>
        /// Calculates the Local Sidereal Time at a specified longitude
        /// </summary>
        /// <param name="longitude">Longitude in radians (East Position)</param>
        /// <returns>Local Sidereal time</returns>
        static public Angle GetLSTTime(Angle longitude)
        {
            // Longitude is added, so east must be positive.
            return GetGSTTime() + longitude;
        }
        /// <summary>
        /// Returns the Hour angle.
        /// </summary>
        /// <param name="longitude">Longitude in radians (East == Positive)</param>
        /// <param name="ra">Right Ascension in hours</param>
        /// <returns>Hour Angle in radians</returns>
        static public Angle GetHourAngle(Angle longitude, Angle ra)
        {
            // IEEERemainder maps the result into [-pi, pi], not [0, 2pi).
            return (Math.IEEERemainder((GetLSTTime(longitude) - ra), 2.0 * Math.PI));
        }
        /// <summary>
        /// Static convienience "one-shot" method
        /// </summary>
        /// <param name="longitude">Telescope longitude in radians (Positive as East Longitude)</param>
        /// <param name="latitude">Telescope latitude in radians (Positive in North)</param>  
        /// <param name="dec">Declination in radians</param>
        /// <param name="ra">Right Ascension in hours</param>
        /// <param name="hourAngle">Returns the hour angle in radians</param>
        /// <param name="altitude">Returns the altitude in radians</param>
        /// <param name="azimuth">Returns the azimuth in radians</param>
        static public void MakeHorizontalCoordinates(Angle longitude, Angle latitude, Angle dec, Angle ra, ref Angle hourAngle, ref Angle altitude, ref Angle azimuth)
        {
            
            hourAngle = GetHourAngle(longitude, ra);
            // This only applies at exactly pi, because IEEERemainder already returns [-pi, pi].
            if (hourAngle > Math.PI) 
            {
                hourAngle -= 2.0 * Math.PI;
            }
            altitude = (Math.Asin(Math.Sin(latitude) * Math.Sin(dec) + Math.Cos(latitude) * Math.Cos(dec) * Math.Cos(hourAngle) ));
            // Asin never returns ±pi, so this guard never triggers. At the zenith, cos(altitude)
            // becomes 0 in the line below.
            if (Math.Abs(altitude) == Math.PI)
            {
                azimuth = 0;
                return;
            }
            // Acos gives 0..pi measured from north. Rounding can push the argument just past ±1,
            // which yields NaN.
            azimuth = (Math.Acos((Math.Cos(latitude) * Math.Sin(dec) - Math.Sin(latitude) * Math.Cos(dec) * Math.Cos(hourAngle)) / Math.Cos(altitude)));

            // A positive hour angle means the object is west of the meridian, so the azimuth is
            // mirrored into 180..360.
            if (hourAngle > 0.0)
            {
                azimuth = 2.0 * Math.PI - azimuth;
                
                
            }

        }
        /// <summary>
        /// Calculates the horizontal coordinates of the currently set coordinates.
        /// </summary>
        /// <param name="hourAngle">Returns the hour angle in radians</param>
        /// <param name="altitude">Returns the altitude in radians</param>
        /// <param name="azimuth">Returns the azimuth in radians</param>    
        public void GetHorizontalCoordinates(ref Angle hourAngle, ref Angle altitude, ref Angle azimuth)
        {
            // Both setters must have been called first, or an exception is thrown.
            if (!HasEquatorialCoordinates)
            {
                throw new System.Exception("Equatorial coordinates must be previously set");
                
            }

            if (!HasGeoLocation)
            {
                throw new System.Exception("Geographical coordinates must be previously set");
                
            }
            
            MakeHorizontalCoordinates(Longitude, Latitude, Dec, RA, ref hourAngle, ref altitude, ref azimuth);
        }
        /// <summary>
        /// Read back the geographicional coordinates
        /// </summary>
        /// <param name="latitude">Returns the Latitude in radians</param>        
        /// <param name="longitude">Returns the Longitude in radians</param>
        public void GetGeographicalCoordinates(ref Angle latitude, ref Angle longitude)
        {
            latitude = Latitude;
            longitude = Longitude;
        }
    }
}
