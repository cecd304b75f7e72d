/*
 * Relays events to clients of a named pipe server that the constructor starts, sending each as
 * text. Every sending method builds a keyword, optional semicolon-separated fields and the
 * separator, then passes it to the shared server. Stop turns off listening and disposes that
 * server.
 */
using System.Runtime.InteropServices;
using CALDAFEN.Utils;
namespace ManagedUnmanaged
{
    public class ManagedUnmanagedInterface
    {
        PipeSecureServer pipeServer;
        string MessageSeparator;
        public event NewBufferReceived OnNewBufferReceived;

        public ManagedUnmanagedInterface()
        {
            // Appended to every outgoing message, marking where each one ends.
            MessageSeparator = "$";
            pipeServer = new PipeSecureServer();
            pipeServer.PipeName = @"\\.\pipe\AONamedPipe";
            pipeServer.Start();
        }
        /// <summary>
        /// U1 marshals the bool result as a single byte for native callers.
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
            
            
            // A null pointer gives three fields only, e.g. type 1, step 2, maxStep 5 sends
            // "StatusMessage;1;2;5$".
            if (extraInformation == null)
            {
                pipeServer.SendMessage("StatusMessage" + ";" + type.ToString() + ";" + step.ToString() + ";" + maxStep.ToString() + MessageSeparator);

            }
            else
            {
                // new string copies the null-terminated text before the pointer is handed to
                // Module1.delete below.
                pipeServer.SendMessage("StatusMessage" + ";" + type.ToString() + ";" + step.ToString() + ";" + maxStep.ToString() + ";" + new string(extraInformation) + MessageSeparator);
                Module1.delete(extraInformation);
                
            }
        }

        public void ASCOMGuidePulseRequired(int direction, int duration)
        {
            // For example, direction 0 and duration 500 send "ASCOMPulse;0;500$".
            pipeServer.SendMessage("ASCOMPulse" + ";" + direction.ToString() + ";" + duration.ToString() + MessageSeparator);
        }
        

        

        protected void raise_OnNewBufferReceived()
        {
            // Event will be null if there are no subscribers
            NewBufferReceived handler = OnNewBufferReceived;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
