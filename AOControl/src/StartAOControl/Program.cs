/*
 * Starts the AO control window only after two checks pass: the ASCOM.DriverAccess assembly must be
 * found in the global assembly cache, and TestDLLS.TestASCOM must return true. Any failing HRESULT
 * from the cache query surfaces as an exception, which Main reads as ASCOM being absent. Each
 * failed check shows a message and ends Main before any form is created.
 */
using System;
using System.Windows.Forms;
using AOControl.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;

[assembly: System.Reflection.AssemblyVersion("0.0.1")]

namespace StartAOControl
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {

            try
            {
                // Only success matters here; the returned path is discarded.
                mAssemblyInfo("ASCOM.DriverAccess");}
            catch
            {
                MessageBox.Show("ASCOM platform not detected. Please install the latest version.");
                return;
            }

            if (!TestASCOMVersion())
            {
                MessageBox.Show("ASCOM platform was detected but the installed version is incorrect. Please install the 5b or 5.5 version.");
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            RunForm();
        }
        private static bool TestASCOMVersion()
        {
            try
            {
                return AOControl.TestDLLS.TestASCOM();
            }
            catch
            {
                return false;
            }
        }

        private static void RunForm()
        {
            Application.Run(new FormAOControlUI());
        }
        private static string mAssemblyInfo(string assemblyName)
        {
            GacStuff.ASSEMBLY_INFO aInfo = new GacStuff.ASSEMBLY_INFO();
            aInfo.cchBuf = 512;
            // QueryAssemblyInfo writes the path into a buffer of cchBuf characters, so a
            // 512-character string is supplied up front.
            aInfo.currentAssemblyPath = new string('\0', aInfo.cchBuf);
            GacStuff.IAssemblyCache ppAsmCache = null;
            IntPtr hr = GacStuff.GacApi.CreateAssemblyCache(out ppAsmCache, 0);
            // The call returns an HRESULT in an IntPtr, and zero means success.
            if (hr == IntPtr.Zero)
            {
                hr = ppAsmCache.QueryAssemblyInfo(1, assemblyName, ref aInfo);
                if (hr != IntPtr.Zero)
                    Marshal.ThrowExceptionForHR(hr.ToInt32());
            }
            else
                Marshal.ThrowExceptionForHR(hr.ToInt32());
            return aInfo.currentAssemblyPath;
        }
    }
}
