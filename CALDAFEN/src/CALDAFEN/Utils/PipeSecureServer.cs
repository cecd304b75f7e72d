/*
 * Runs a Windows named-pipe server through kernel32 calls. Start launches a listener thread that
 * repeatedly creates a pipe instance with SecAttrb copied into unmanaged memory, blocks until a
 * client connects, records it in the shared clients list and gives it its own read thread. Each
 * read thread raises MessageReceived for every chunk it reads, decoded as ASCII or UTF-8, and
 * frees the client's handle and memory when the client goes away. SendMessage writes to one client
 * or all of them. Dispose unblocks the listener by connecting a throwaway PipeClient, then
 * disconnects every client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Win32.SafeHandles;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;


namespace CALDAFEN.Utils
{
    public class PipeSecureServer:IDisposable
    {
        //------------------------------------------------------------------------------------------------//
        [DllImport("kernel32.dll", SetLastError=true)]
        public static extern SafeFileHandle CreateNamedPipe(

                                string pipeName,
                                uint dwOpenMode,
                                uint dwPipeMode,
                                uint nMaxInstances,
                                uint nOutBufferSize,
                                uint nInBufferSize,
                                uint nDefaultTimeOut,
                                IntPtr lpSecurityAttributes

                            );

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern int ConnectNamedPipe(
                                SafeFileHandle hNamedPipe,
                                IntPtr lpOverlapped
                            );

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern int DisconnectNamedPipe(
                                SafeFileHandle hNamedPipe
                            );

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern int FlushFileBuffers(
                                SafeFileHandle hNamedPipe
                            );

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern int GetLastError();
        //------------------------------------------------------------------------------------------------//
       // Constants
    public const UInt32 DUPLEX = (0x00000003);
    /// <summary>
    /// Combined with DUPLEX as the open mode; because the handle is overlapped, Read wraps it in a
    /// FileStream opened in asynchronous mode.
    /// </summary>
    public const UInt32 FILE_FLAG_OVERLAPPED = (0x40000000);

    public const UInt32 WRITE_DAC = (0x00040000);
    public const UInt32 WRITE_OWNER = (0x00080000);
    public const UInt32 ACCESS_SYSTEM_SECURITY = (0x01000000);

    public const UInt32 FILE_CREATE_PIPE_INSTANCE = (0x01000000);
        //------------------------------------------------------------------------------------------------//
        

        public const int BUFFER_SIZE = 4096;
        

        // Raised for each message read from a client
        public delegate void MessageReceivedHandler(Client client, string message);
        /// <summary>
        /// Raised on the client's own read thread, so handlers for different clients can run at the
        /// same time.
        /// </summary>
        public event MessageReceivedHandler MessageReceived;


        // Internal Variables
        private String pipeName;
        
        private Thread listenThread;
        private bool running = false;

        private List<Client> clients = new List<Client>();
        /// <summary>
        /// Static, so numbering is shared by every server in the process; a client gets the current
        /// value and the counter then goes up, so numbers are not reused.
        /// </summary>
        public static int ClientCount = 0;

        public IntPtr PtrSecurity;
        public SECURITY_ATTRIBUTES SecAttrb = new SECURITY_ATTRIBUTES();

        public IntPtr PtrSecurity2;
        public SECURITY_ATTRIBUTES SecAttrb2 = new SECURITY_ATTRIBUTES();

        /// <summary>
        /// Must be set before Start, in the \\.\pipe\ form that CreateNamedPipe takes; Dispose also
        /// connects to it.
        /// </summary>
        public String PipeName
        {
            get { return pipeName; }
            set { pipeName = value; }
        }
        
        private bool useASCIIEncoder = true;
        /// <summary>
        /// Chooses the encoding for decoding received chunks and for the string SendMessage
        /// overloads; the MemoryStream helpers always use UTF-8.
        /// </summary>
        public bool UseASCIIEncoder
        {
            get { return useASCIIEncoder; }
            set { useASCIIEncoder = value; }
        }

        public bool Running
        {
            get { return running; }
        }

        /// <summary>
        /// Never set back to true, so once Dispose has run, a later Start's listener exits at once.
        /// </summary>
        public bool ISListening = true;

        public PipeSecureServer()
        {
            
        }

       
        public void Start()
        {
        
            listenThread = new Thread(new ThreadStart(this.ListenForClients));
            // Set before the thread starts, so Running reads true as soon as Start returns.
            running=true;
            listenThread.Start();
        }

        public void Stop()
        {
            Dispose();
        }
      
        private void ListenForClients()
        {
         
            while (ISListening)
            {
                try
                {
                    // Each instance gets its own unmanaged copy of SecAttrb; it is freed on the
                    // failure paths here or by Read when that client ends.
                    IntPtr sd = Marshal.AllocHGlobal(Marshal.SizeOf(this.SecAttrb));
                    Marshal.StructureToPtr(this.SecAttrb, sd, false);
                    // Pipe mode 0 means byte mode with blocking calls, 255 is the
                    // unlimited-instances value, and both buffers are 4096 bytes.
                    SafeFileHandle clientHandle = CreateNamedPipe(pipeName,FILE_FLAG_OVERLAPPED | DUPLEX,0, 255, BUFFER_SIZE, BUFFER_SIZE, 0,sd);
                    if (clientHandle.IsInvalid)
                    {
                        GetLastError();
                        Marshal.FreeHGlobal(sd);
                        break;
                    }

                    // Blocks until a client opens the pipe; this is the wait that Dispose breaks
                    // with its fake connection.
                    int success = ConnectNamedPipe(clientHandle, IntPtr.Zero);
             
                    // Checked before registering, so the connection Dispose makes to wake this
                    // call ends the loop and is never added as a client.
                    if (ISListening == false)
                    {
                        Marshal.FreeHGlobal(sd);
                        break;
                    }

                    if (success != 0 && (ISListening ==  true))
                    {
                        Client client = new Client();
                        client.handle = clientHandle;
                        client.number = ClientCount;
                        client.pnt = sd;

                        lock (clients)
                        {
                            clients.Add(client);
                        }
                        Thread readThread = new Thread(new ParameterizedThreadStart(Read));
                        readThread.Start(client);
                        ClientCount++;
                    }
                    else
                    {
                        // A zero return closes this instance and frees its block, and the loop
                        // goes on to create a new one.
                        GetLastError();
                        clientHandle.Close();
                        Marshal.FreeHGlobal(sd);
                    }
                }
                catch
                {
                    
                    // Any exception leaves the loop.
                    break;
                }
            }
            running = false;
        }
        

        private void Read(object clientObj)
        {
            
            Client client = (Client)clientObj;
            client.stream = new FileStream(client.handle, FileAccess.ReadWrite, BUFFER_SIZE, true);
            byte[] buffer = new byte[BUFFER_SIZE];

            System.Text.ASCIIEncoding asen = new System.Text.ASCIIEncoding();
            System.Text.UTF8Encoding UTF = new System.Text.UTF8Encoding();

            int bytesRead;
            while (ISListening)
            {
                bytesRead = 0;
                try
                {
                    // The pipe is in byte mode, so one read may hold part of a sent message or
                    // several messages; each read raises one event with what it got.
                    bytesRead = client.stream.Read(buffer, 0, BUFFER_SIZE);
                }
                catch
                {
                    break;
                }

                // Zero bytes means the client closed its end; an exception, such as after Dispose
                // disconnects the pipe, also leaves the loop.
                if (bytesRead == 0)
                    break;

                if (MessageReceived != null)
                {
                    if (useASCIIEncoder)
                    {
                        MessageReceived(client, asen.GetString(buffer, 0, bytesRead));
                    }
                    else
                    {
                        MessageReceived(client, UTF.GetString(buffer, 0, bytesRead));
                    }


                }
            }

            // Cleanup runs here on the read thread: stream, handle and the instance's security
            // block, then removal from the list under its lock.
            client.stream.Close();
            client.handle.Close();
            Marshal.FreeHGlobal(client.pnt);

            lock (clients)
            {
                clients.Remove(client);
            }
        }

        public void SendMessage(string message)
        {
            // Holding the list lock keeps the set of clients fixed during the broadcast; read
            // threads wait here before removing themselves.
            lock (clients)
            {
                System.Text.ASCIIEncoding asen = new System.Text.ASCIIEncoding();
                System.Text.UTF8Encoding UTF = new System.Text.UTF8Encoding();
                byte[] buffer  ;
                if (useASCIIEncoder)
                {
                    buffer = asen.GetBytes(message);
                }
                else
                {
                    buffer = UTF.GetBytes(message);  
                }
                
                foreach (Client client in clients)
                {
                    // A client whose read thread has not yet opened its stream misses this message.
                    if (client.stream == null)
                        continue;
                    client.stream.Write(buffer, 0, buffer.Length);
                    client.stream.Flush();
                }
            }
        }

        public void SendMessage(Client client, string message)
        {
            // Lock the client so we can't Dispose of the stream while writing to it
            lock (client)
            {
                System.Text.ASCIIEncoding asen = new System.Text.ASCIIEncoding();
                System.Text.UTF8Encoding UTF = new System.Text.UTF8Encoding();
                byte[] buffer;
                if (useASCIIEncoder)
                {
                    buffer = asen.GetBytes(message);
                }
                else
                {
                    buffer = UTF.GetBytes(message);
                }
                client.stream.Write(buffer, 0, buffer.Length);
                client.stream.Flush();
            }
        }
        public static MemoryStream GetMemoryStreamFromMessage(String message)
        {
            // Null and empty strings give null rather than an empty stream.
            if (message==null||message.Length == 0)
                return null;

            byte[] buffer = Encoding.UTF8.GetBytes(message);
           
            return new MemoryStream(buffer);

        }

        public static string GetStringFromMemoryStream(MemoryStream m)
        { 
            if(m == null ||m.Length ==0)
                return null;

            m.Flush();
            // Rewinds first, so the whole stream is read wherever the caller left the position.
            m.Position = 0;
            System.IO.StreamReader sr = new StreamReader(m, Encoding.UTF8);
            return sr.ReadToEnd();
        
        }

        public void SendMessage(Client client, MemoryStream message)
        {
                System.Text.UTF8Encoding UTF = new System.Text.UTF8Encoding();
                // The stream is turned into a string and back into UTF-8 bytes, once for the data
                // and once for the count; a null or empty stream writes zero bytes.
                client.stream.Write(UTF.GetBytes(GetStringFromMemoryStream(message) ?? ""), 0, UTF.GetBytes(GetStringFromMemoryStream(message) ?? "").Length);

                client.stream.Flush();
            
        }

        public class Client
        {
            public SafeFileHandle handle;
            public FileStream stream;
            public int number;
            /// <summary>
            /// Unmanaged SECURITY_ATTRIBUTES copy used to create this client's pipe instance; Read
            /// frees it.
            /// </summary>
            public IntPtr pnt;
        }
        
        public void Dispose()
        {
            
            // Flags are cleared before waking the listener so its post-connect check sees false
            // and exits; read loops stop at their next check.
            lock (this)
            {
                ISListening = false;
                running = false;
            }
            Thread.Sleep(100);
            //fake a connection so that the ConnectNamedPipe unlocks
            PipeClient c = new PipeClient();
            c.PipeName = pipeName;
            c.Connect();
            c.SendMessage("End");
            c.Dispose();

            
           if (listenThread != null)
                listenThread.Abort();

            // Disconnecting each client ends its blocked read, and its read thread then closes
            // the stream and the handle.
            lock (clients)
            {
                foreach (Client client in clients)
                    DisconnectNamedPipe(client.handle);
                // Read threads that finish after this find nothing to remove.
                clients.Clear();
            }
        }

    }

    
}
