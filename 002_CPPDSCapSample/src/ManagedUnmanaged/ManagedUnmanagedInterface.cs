using System.Runtime.InteropServices;
using CALDAFEN.Utils;
namespace ManagedUnmanaged
{
    /// <summary>
    /// Sends engine events to local pipe clients as text messages, each ending in MessageSeparator
    /// so a reader can split a stream of several messages.
    /// </summary>
    public class ManagedUnmanagedInterface
    {
        PipeSecureServer pipeServer;
        string MessageSeparator;
        public event NewBufferReceived OnNewBufferReceived;

        public ManagedUnmanagedInterface()
        {
            MessageSeparator = "$";
            pipeServer = new PipeSecureServer();
            pipeServer.PipeName = @"\\.\pipe\AONamedPipe";
            pipeServer.Start();
        }
        /// <summary>
        /// Marshals the result as a single byte for native callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool NewBuffer()
        {
            pipeServer.SendMessage("NewBuffer" + MessageSeparator);
            return true;

        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Stop()
        {
            // Listening is switched off before the server is disposed.
            pipeServer.ISListening = false;
            if (pipeServer != null)
                pipeServer.Dispose();
            return true;
        }

        public void CalibrationFinished()
        {
            pipeServer.SendMessage(("CalibrationFinished" + MessageSeparator));
        }

        public void DarkFrameFinished()
        {
            pipeServer.SendMessage(("DarkFrameFinished" + MessageSeparator));
        }

        public void HotPixelMapFinished()
        {
            pipeServer.SendMessage(("HotPixelMapFinished" + MessageSeparator));
        }
        private void MessageReceivedFromPipeClients(PipeSecureServer.Client cl, string message)
        {
        }
        unsafe public void TrackingStatusChanged(int type,int step,int maxStep,sbyte *extraInformation) 
        {
            
            
            if (extraInformation == null)
            {
                int maxStep_local = maxStep;
                int step_local = step;
                int type_local = type;
                pipeServer.SendMessage("StatusMessage" + ";" + type_local.ToString() + ";" + step_local.ToString() + ";" + maxStep_local.ToString() + MessageSeparator);

            }
            else
            {
                int maxStep_local = maxStep;
                int step_local = step;
                int type_local = type;
                // Fields are joined with ';' ahead of the separator, e.g. type 2, step 3, maxStep
                // 10, text "ok" gives "StatusMessage;2;3;10;ok$".
                pipeServer.SendMessage("StatusMessage" + ";" + type_local.ToString() + ";" + step_local.ToString() + ";" + maxStep_local.ToString() + ";" + new string(extraInformation) + MessageSeparator);
                // The caller's buffer is released here once its text has been copied into the
                // message, so it is only freed when non-null.
                Module1.delete(extraInformation);
                
            }
        }

        public void ASCOMGuidePulseRequired(int direction, int duration)
        {
            int duration_local = duration;
            int direction_local = direction;
            // Direction and duration are sent as plain integers in that order, e.g.
            // "ASCOMPulse;1;250$".
            pipeServer.SendMessage("ASCOMPulse" + ";" + direction_local.ToString() + ";" + duration_local.ToString() + MessageSeparator);
        }
        

        

        protected void raise_OnNewBufferReceived()
        {
            NewBufferReceived handler = null;

            // Event will be null if there are no subscribers
            handler = OnNewBufferReceived;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
