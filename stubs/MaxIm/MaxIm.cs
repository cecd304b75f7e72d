// Stand-in for MaxIm DL's automation objects MaxIm.Application and MaxIm.CCDCamera (see README,
// stubs/MaxIm), with the members MaximAutomation uses. There is no COM here: the objects are
// created directly. As with COM, every object reaches the one MaxIm DL of the process, so a test or
// an example plays MaxIm's part with its own CCDCamera: the calls below raise the camera's notify
// codes to every object listening.
using System;

namespace MaxIm
{
    public delegate void NotifyEventHandler(short EventCode);

    /// <summary>
    /// MaxIm DL itself. Creating one starts it. Once it has quit, reading its version fails as a
    /// lost COM link does, and the camera's listeners are dropped.
    /// </summary>
    public class Application
    {
        internal static readonly object Sync = new object();
        private static bool running;

        public event NotifyEventHandler Notify;

        public Application()
        {
            lock (Sync)
                running = true;
        }

        public float Version
        {
            get
            {
                lock (Sync)
                    if (!running)
                        throw new InvalidOperationException("MaxIm DL is not running");
                return 5.0f;
            }
        }

        public void Quit()
        {
            lock (Sync)
            {
                running = false;
                CCDCamera.Listeners = null;
            }
        }
    }

    /// <summary>MaxIm's camera, raising Notify with MaxIm's event codes.</summary>
    public class CCDCamera
    {
        public const short ExposureCompleteCode = 1, SequenceStartedCode = 3, SequenceIdleCode = 4,
            CameraIdleCode = 5, GuiderTrackingStartedCode = 6, GuiderTrackingStoppedCode = 7;

        internal static NotifyEventHandler Listeners;

        public event NotifyEventHandler Notify
        {
            add { lock (Application.Sync) Listeners += value; }
            remove { lock (Application.Sync) Listeners -= value; }
        }

        public void CompleteExposure()
        {
            Raise(ExposureCompleteCode);
        }

        public void StartSequence()
        {
            Raise(SequenceStartedCode);
        }

        /// <summary>The sequence ends: its flags go idle, then the camera does.</summary>
        public void EndSequence()
        {
            Raise(SequenceIdleCode);
            Raise(CameraIdleCode);
        }

        public void StartGuiderTracking()
        {
            Raise(GuiderTrackingStartedCode);
        }

        public void StopGuiderTracking()
        {
            Raise(GuiderTrackingStoppedCode);
        }

        private static void Raise(short code)
        {
            NotifyEventHandler listeners;
            lock (Application.Sync)
                listeners = Listeners;
            if (listeners != null)
                listeners(code);
        }
    }
}
