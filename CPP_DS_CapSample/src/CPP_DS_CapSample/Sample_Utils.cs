using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AOCameraDrivers;
using Devices;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace CPP_DS_CapSample
{
    /// <summary>
    /// The tracker core. Each connected camera gets a Tracker thread that grabs frames, runs the
    /// current action and writes its results into Tracking. The AO unit is reached through port
    /// handles. Handles are small numbers that index a table of live objects.
    /// </summary>
    public static unsafe partial class Sample_Utils
    {
        private static readonly List<object> handles = new List<object> { null };
        private static sbyte* versionBytes;

        /// <summary>One open connection to the AO unit's port.</summary>
        private class AOConnection
        {
            public bool Leveled;
        }

        internal static int AddHandle(object item)
        {
            lock (handles)
            {
                handles.Add(item);
                return handles.Count - 1;
            }
        }

        internal static T FromHandle<T>(int handle) where T : class
        {
            lock (handles)
            {
                return handle > 0 && handle < handles.Count ? handles[handle] as T : null;
            }
        }

        internal static void FreeHandle(int handle)
        {
            lock (handles)
            {
                if (handle > 0 && handle < handles.Count)
                    handles[handle] = null;
            }
        }

        internal static Tracker GetTracker(Tracking* tracking)
        {
            return tracking == null ? null : FromHandle<Tracker>(tracking->Tracker);
        }

        #region AO unit

        /// <summary>
        /// Opens the AO unit's port and sets AOControl and gco. Not calibrated (the first
        /// connection of a session), the unit first runs its motors to the end stops and back to
        /// the centre, since its counters cannot be trusted.
        /// </summary>
        public static bool startObjectAsCalibrated(Tracking* tracking, bool calibrated)
        {
            if (!AOUnit.Open())
                return false;
            if (!calibrated)
                AOUnit.ResetHard();
            FreeHandle(tracking->AOControl);
            tracking->AOControl = AddHandle(new AOConnection());
            tracking->gco = tracking->AOControl;
            return true;
        }

        public static bool IsPortOpen(int port)
        {
            return FromHandle<AOConnection>(port) != null && AOUnit.IsOpen;
        }

        /// <summary>The unit's two version bytes, or null when they cannot be read.</summary>
        public static sbyte* GetAOVersion(int port)
        {
            byte[] version = IsPortOpen(port) ? AOUnit.ReadVersion() : null;
            if (version == null)
                return null;
            if (versionBytes == null)
                versionBytes = (sbyte*)Marshal.AllocHGlobal(2);
            versionBytes[0] = (sbyte)version[0];
            versionBytes[1] = (sbyte)version[1];
            return versionBytes;
        }

        /// <summary>Centres the mirror in at most 35 levelling tries.</summary>
        public static bool LevelAO(int port)
        {
            return Module1.MotorLevel(port);
        }

        internal static void MarkLeveled(int port)
        {
            AOConnection connection = FromHandle<AOConnection>(port);
            if (connection != null)
                connection.Leveled = true;
        }

        public static bool HasBeenLeveled(int port)
        {
            AOConnection connection = FromHandle<AOConnection>(port);
            if (connection == null || !AOUnit.IsOpen)
                throw new Exception("The AO unit is not connected");
            return connection.Leveled;
        }

        public static bool IsLeveled(int port)
        {
            int x, y;
            if (!Module1.MotorGetPosition(port, out x, out y))
                throw new Exception("The AO unit is not connected");
            return x == 0 && y == 0;
        }

        /// <summary>The unit's temperature; -273 when it cannot be read.</summary>
        public static float GetTempQHY5(int port)
        {
            return IsPortOpen(port) ? (float)AOUnit.Temperature : -273;
        }

        public static bool SupportsWarmUp(int port)
        {
            return IsPortOpen(port) && AOUnit.HasHeater;
        }

        /// <summary>Sets the heater in thousandths of a degree; 0 switches it off.</summary>
        public static void QHY9SetCoolerTemperature(int port, int temperature)
        {
            if (IsPortOpen(port))
                AOUnit.SetHeater(temperature);
        }

        #endregion

        #region Capture

        /// <summary>Starts the tracker thread of a connected camera.</summary>
        public static bool StartCapture(Tracking* tracking, CaptureInterface2* ci, Driver driver)
        {
            StopCapture(tracking);
            Tracker tracker = new Tracker(tracking, ci, driver);
            tracking->Tracker = AddHandle(tracker);
            tracker.Start();
            return true;
        }

        public static void StopCapture(Tracking* tracking)
        {
            Tracker tracker = GetTracker(tracking);
            if (tracker == null)
                return;
            tracker.Stop();
            FreeHandle(tracking->Tracker);
            tracking->Tracker = 0;
            tracking->Action = 0;
            tracking->Locating = tracking->Guiding = tracking->AOCalibrating = false;
        }

        /// <summary>Binning, for cameras that can bin. The guiding parameters follow it.</summary>
        public static bool CaptureVideoBinning(Tracking* tracking, int x, int y)
        {
            Tracker tracker = GetTracker(tracking);
            if (tracker == null || !tracker.Driver.CanBin(x, y))
                return false;
            tracking->BinX = tracking->Parameters.BinX = x;
            tracking->BinY = tracking->Parameters.BinY = y;
            return true;
        }

        public static bool CaptureVideoNoiseReduction(SSAGDriver* camera, bool on)
        {
            camera->NoiseReduction = on;
            return true;
        }

        /// <summary>The window that a video camera previews into; the simulated video device shows no preview.</summary>
        public static void CaptureVideoPtr(ZENMETIXVideoCapture.Capture* capture, void* window)
        {
        }

        #endregion

        #region Actions

        /// <summary>Starts locating: the tracker looks for the guide star in every frame.</summary>
        public static bool StartLocate(Tracking* tracking)
        {
            if (GetTracker(tracking) == null)
                return false;
            tracking->Guiding = tracking->AOCalibrating = false;
            tracking->Locating = true;
            tracking->Action = Engine.ACTION_LOCATING;
            return true;
        }

        public static void Locate_Abort(Tracking* tracking)
        {
            if (tracking->Action == Engine.ACTION_LOCATING)
                tracking->Action = 0;
            tracking->Locating = false;
        }

        public static void* GetGuideParameterStruct(Tracking* tracking)
        {
            return &tracking->Parameters;
        }

        #endregion
    }
}
