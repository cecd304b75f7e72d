/*
 * Declares fusion.dll's CreateAssemblyCache and the ASSEMBLY_INFO layout that the assembly cache
 * fills in, with the assembly path written into a buffer the caller sizes in cchBuf characters.
 */
using System;
using System.Runtime.InteropServices;

namespace GacStuff
{


   internal class GacApi {
      [DllImport("fusion.dll")]
      internal static extern IntPtr CreateAssemblyCache(out IAssemblyCache ppAsmCache, int reserved);
   }


   internal struct ASSEMBLY_INFO
   {
      public int cbAssemblyInfo;
      public int assemblyFlags;
      public long assemblySizeInKB;
      [MarshalAs(UnmanagedType.LPWStr)]
      public string currentAssemblyPath;
      public int cchBuf;
   }
}
