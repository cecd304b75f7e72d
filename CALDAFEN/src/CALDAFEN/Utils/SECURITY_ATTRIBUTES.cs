/*
 * Declares the Win32 SECURITY_ATTRIBUTES record in sequential layout so it can be passed to native
 * calls: its byte size, a pointer to a security descriptor, and an inherit-handle flag.
 */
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
    #region Structs

    [StructLayout(LayoutKind.Sequential)]
    public struct SECURITY_ATTRIBUTES
    {
        public int nLength;
        public IntPtr lpSecurityDescriptor;
        public int bInheritHandle;
    }
    #endregion
}
