using System;
using CALDAFEN.Utils;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using ASCOM.Interface;
using ASCOM.DriverAccess;
using ASCOM;
using ZENMETIX.Astronomy;
using Microsoft.Win32.SafeHandles; 
using ZENMETIX.MoreMath;

#pragma warning disable 1591, 1587

namespace CALDAFEN.Utils
{
    #region StructForex

    /// <summary>
    /// Sequential layout keeps the fields in declared order so the struct can be passed to native
    /// Win32 calls that expect this layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SECURITY_ATTRIBUTES
    {
        /// <summary>
        /// Size of the struct in bytes; callers set it, typically with Marshal.SizeOf, before
        /// passing it on.
        /// </summary>
        public int nLength;
        public IntPtr lpSecurityDescriptor;
        public int bInheritHandle;
    }
    #endregion
}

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

        /// <summary>
        /// Stores the value in radians; 180 degrees becomes Math.PI.
        /// </summary>
        public void SetDegreeValue(double degreeValue)
        {
            RadianValue = degreeValue * Math.PI / 180.0;
        }
        /// <summary>
        /// One hour is 15 degrees, so 12 hours becomes Math.PI and 6 hours becomes Math.PI/2.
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

        /// <summary>
        /// The implicit conversions let an Angle be used directly in Math calls and arithmetic as
        /// its radian value, and let a plain double be assigned as radians.
        /// </summary>
        public static implicit operator double(Angle angularValue)
        {
            return (angularValue.RadianValue);
        }
        public static implicit operator Angle(double radianValue)
        {
            Angle lA;
            lA.RadianValue = radianValue;
            return lA;
        }
    }
}
