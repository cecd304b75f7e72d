using System;
using System.Runtime.InteropServices;

namespace GacStuff
{
   /// <summary>
   /// fusion.dll's assembly cache. The methods keep the vtable order of the real interface; the
   /// slots after QueryAssemblyInfo are not used and are left out.
   /// </summary>
   [ComImport]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [Guid("e707dcde-d1cd-11d2-bab9-00c04f8eceae")]
   internal interface IAssemblyCache
   {
      [PreserveSig]
      IntPtr UninstallAssembly(int flags, [MarshalAs(UnmanagedType.LPWStr)] string assemblyName, IntPtr refData, out int disposition);

      /// <summary>
      /// Returns the HRESULT in an IntPtr: zero when the assembly is installed.
      /// </summary>
      [PreserveSig]
      IntPtr QueryAssemblyInfo(int flags, [MarshalAs(UnmanagedType.LPWStr)] string assemblyName, ref ASSEMBLY_INFO assemblyInfo);
   }
}
