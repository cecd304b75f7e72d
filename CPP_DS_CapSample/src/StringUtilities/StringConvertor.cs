using System;
using System.Runtime.InteropServices;

namespace StringUtilities
{
    /// <summary>Holds a BSTR copy of a managed string until disposed.</summary>
    public unsafe class StringConvertor : IDisposable
    {
        public readonly char* BSTRCopy;

        public StringConvertor(string text)
        {
            BSTRCopy = (char*)Marshal.StringToBSTR(text);
        }

        public void Dispose()
        {
            Marshal.FreeBSTR((IntPtr)BSTRCopy);
        }
    }
}
