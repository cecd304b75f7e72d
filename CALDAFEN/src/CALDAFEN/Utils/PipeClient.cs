/*
 * Connects to a named pipe on the local machine, reads it on a background thread and raises
 * MessageReceived for each block read, and writes UTF-8 text back. Connect must run before
 * SendMessage, because it creates the stream that both use; Dispose drops that stream.
 */
using System;
using System.IO.Pipes;
using System.Text;
using System.Threading;

namespace CALDAFEN.Utils
{
    /// <summary>
    /// Client side of a PipeSecureServer pipe. Each block of text read from the pipe is handed to
    /// MessageReceived; SendMessage writes to the server.
    /// </summary>
    public class PipeClient : IDisposable
    {
        public delegate void MessageReceivedHandler(string message);
        public event MessageReceivedHandler MessageReceived;

        private NamedPipeClientStream stream;

        /// <summary>
        /// The full pipe name, for example \\.\pipe\AONamedPipe.
        /// </summary>
        public string PipeName { get; set; }

        public void Connect()
        {
            // Only the text after the last backslash is used, because the client stream takes the
            // server and the short pipe name separately: \\.\pipe\AONamedPipe becomes AONamedPipe.
            // A name with no backslash is used whole, since LastIndexOf then gives -1.
            string name = PipeName.Substring(PipeName.LastIndexOf('\\') + 1);
            stream = new NamedPipeClientStream(".", name, PipeDirection.InOut);
            // Waits up to two seconds for the server and throws a TimeoutException if none
            // answers.
            stream.Connect(2000);
            Thread readThread = new Thread(Read);
            readThread.IsBackground = true;
            readThread.Start();
        }

        private void Read()
        {
            byte[] buffer = new byte[PipeSecureServer.BUFFER_SIZE];
            while (true)
            {
                int bytesRead;
                try
                {
                    // A block is whatever one Read returns, up to the server's buffer size, so one
                    // message sent by the server may arrive as several events.
                    bytesRead = stream.Read(buffer, 0, PipeSecureServer.BUFFER_SIZE);
                }
                catch
                {
                    // A read error, or a zero-byte read when the pipe closes, ends the thread.
                    break;
                }
                if (bytesRead == 0)
                    break;
                MessageReceivedHandler handler = MessageReceived;
                if (handler != null)
                    handler(Encoding.UTF8.GetString(buffer, 0, bytesRead));
            }
        }

        public void SendMessage(string message)
        {
            byte[] buffer = Encoding.UTF8.GetBytes(message);
            stream.Write(buffer, 0, buffer.Length);
            stream.Flush();
        }

        public void Dispose()
        {
            if (stream != null)
                stream.Dispose();
            stream = null;
        }
    }
}
