/*
 * Holds an angle as radians and converts it to and from degrees and hours, while implicit
 * conversions to and from double, always in radians, let Angle values go straight into Math calls.
 */
using System;

/// <summary>
/// More math for more fun!
/// </summary>
namespace ZENMETIX.MoreMath
{
    /// <summary>
    /// Angle Unit
    /// </summary>
    public struct Angle
    {
        /// <summary>
        /// The angle in radian
        /// </summary>
        public double RadianValue;

        public void SetDegreeValue(double degreeValue)
        {
            RadianValue = degreeValue * Math.PI / 180.0;
        }
        /// <summary>
        /// Twelve hours map to pi radians, so 6 hours gives pi/2 and 24 hours a full turn.
        /// </summary>
        public void SetHourValue(double hourValue)
        {
            RadianValue = hourValue * Math.PI / 12.0;
        }
        public double DegreeValue()
        {
            return (RadianValue * 180.0 / Math.PI);
        }
        public double HourValue()
        {
            return (RadianValue * 12.0 / Math.PI);
        }

        public static implicit operator double(Angle angularValue)
        {
            return (angularValue.RadianValue);
        }
        /// <summary>
        /// A plain number is read as radians, never degrees.
        /// </summary>
        public static implicit operator Angle(double radianValue)
        {
            Angle lA;
            lA.RadianValue = radianValue;
            return lA;
        }
    }
}
