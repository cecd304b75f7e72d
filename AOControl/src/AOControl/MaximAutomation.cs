/*
 * Automates MaxIm through its COM objects App and Camera and republishes camera activity as .NET
 * events. Camera_Notify maps camera event codes to SequenceStatusChanged, ExposureComplete and
 * GuideTrackingChange. IsDoingSequence is the only state carried from one notification to the
 * next. ConnectCameraServer publishes a remoting object on TCP port 50050 for clients, and
 * Disconnect releases the COM objects.
 */
using System;
using MaxIm;

namespace AOControl
{
    partial class MaximAutomation
    {
        #region Public members

        public delegate void ExposureCompleteDelegate();
        public delegate void SequenceStatusChangedDelegate(bool isDoingSequence);
        public delegate void GuideTrackingChangeDelegate(bool hasStarted);

        public event ExposureCompleteDelegate ExposureComplete;
        public event SequenceStatusChangedDelegate SequenceStatusChanged;
        public event GuideTrackingChangeDelegate GuideTrackingChange;

        /// <summary>
        /// Starts with no sequence running and no server; App and Camera stay null until they are
        /// assigned.
        /// </summary>
        public MaximAutomation()
        {
            IsDoingSequence = false;
            Server = null;
        }
        public void Disconnect()
        { 
            // Only COM objects can be released: MaxIm's stand-in objects are plain objects, and
            // ReleaseComObject throws for them.
            if (System.Runtime.InteropServices.Marshal.IsComObject(Camera))
                System.Runtime.InteropServices.Marshal.ReleaseComObject(Camera);
            this.Camera=null;
            if (System.Runtime.InteropServices.Marshal.IsComObject(App))
                System.Runtime.InteropServices.Marshal.ReleaseComObject(App);
            this. App = null;
            // Forces a collection right after the references are dropped, so the released wrappers
            // are reclaimed now rather than later.
            System.GC.Collect();
        }
        public bool ConnectCameraServer()
        {
            try
            {
                // Connect a remoting server. A server from an earlier call first gives back its
                // object and, if it was published, its channel and port.
                if (Server != null)
                {
                    if (System.Runtime.Remoting.RemotingServices.Disconnect(Server.remoteObject))
                        System.Runtime.Remoting.Channels.ChannelServices.UnregisterChannel(System.Runtime.Remoting.Channels.ChannelServices.GetChannel("tcp"));
                    Server = null;
                }
                Server = new PrivoNor.RemotingServer(50050, "SteadyStar");
                Server.Connect();
                // Removing the handler before adding it keeps it subscribed at most once on this
                // object.
                Server.remoteObject.ClientConnected -=new PrivoNor.RemotingBiDiObject.ClientConnectedHandler(remoteObject_ClientConnected);
                Server.remoteObject.ClientConnected += new PrivoNor.RemotingBiDiObject.ClientConnectedHandler(remoteObject_ClientConnected);
            }
            catch
            {
                // Any failure, such as the port already being in use, is reported only as false.
                return false;
            }
            return true;
        }

        private void App_Notify(short EventCode)
        {
        }

        /// <summary>
        /// Returns true only when App.Version can be read and is positive; a null App throws and
        /// yields false.
        /// </summary>
        public bool RefreshStatus()
        {
            try
            {
                if (App.Version > 0)
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        public void RaiseExceptionOnStartGuiding(string text)
        {
        }

        #endregion

        #region Private members

        private const short EVENTCODE_CAMEXPOSURECOMPLETE = 1;
        private const short EVENTCODE_CAMFLAGSCHANGED = 3;
        private const short EVENTCODE_CAMFLAGSISIDLE = 4;
        private const short EVENTCODE_CAMISIDLE = 5;
        private const short EVENTCODE_CAMGUIDETRACKINGEVENT = 6;
        private const short EVENTCODE_CAMGUIDETRACKINGEVENTFINISHED = 7;

        private MaxIm.Application App;
        private MaxIm.CCDCamera Camera;
        private PrivoNor.RemotingServer Server;
        private bool IsDoingSequence;

        /// <summary>
        /// The checks are independent rather than chained with else-if. IsDoingSequence is set
        /// before the events fire, so ExposureComplete is raised only between a flags-changed code
        /// (3) and an idle code (4 or 5). For example, codes 3 then 1 raise
        /// SequenceStatusChanged(true) and then ExposureComplete, while code 1 after code 5 raises
        /// nothing.
        /// </summary>
        private void Camera_Notify(short EventCode)
        {
            if (EventCode == EVENTCODE_CAMFLAGSCHANGED)
            {
                IsDoingSequence = true;
                // This method is able to detect when camera starts a sequence
                SequenceStatusChanged(true);
            }
            if (EventCode == EVENTCODE_CAMFLAGSISIDLE || EventCode == EVENTCODE_CAMISIDLE)
            {
                IsDoingSequence = false;
                // This method is able to detect when camera completes a sequence
                SequenceStatusChanged(false);
            }
            // Check whether signaling is for a sequence command
            if (IsDoingSequence && EventCode == EVENTCODE_CAMEXPOSURECOMPLETE)
            {
                ExposureComplete();
            }
            if (EventCode == EVENTCODE_CAMGUIDETRACKINGEVENT)
            {
                GuideTrackingChange(true);
            }
            if (EventCode == EVENTCODE_CAMGUIDETRACKINGEVENTFINISHED)
            {
                GuideTrackingChange(false);
            }
                  
        }
        #endregion

    }
}
