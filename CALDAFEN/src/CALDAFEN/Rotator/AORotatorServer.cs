using System;
using CALDAFEN.Utils;
using PrivoNor;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Runtime.CompilerServices;

namespace CALDAFEN.Rotator
{
    /// <summary>
    /// Wraps a PipeSecureServer. Each incoming pipe string is parsed as an AORotatorMessage and
    /// handed to MessageReceived subscribers. Replies are serialized back to XML.
    /// </summary>
    public class AORotatorServer
    {
        private PipeSecureServer p;
        /// <summary>
        /// Use this to pass it pipe security attributes.
        /// </summary>
        public IntPtr PtrSecurity;
        /// <summary>
        /// Use this to pass it pipe security attributes.
        /// </summary>
        public SECURITY_ATTRIBUTES SecAttrb;
        /// <summary>
        /// Use this to pass it pipe security attributes.
        /// </summary>
        public IntPtr PtrSecurity2;
        /// <summary>
        /// Use this to pass it pipe security attributes.
        /// </summary>
        public SECURITY_ATTRIBUTES SecAttrb2;

        public delegate void MessageReceivedDelegate(PipeSecureServer.Client client, AORotatorMessage message);
        private MessageReceivedDelegate messageReceived;
        /// <summary>
        /// An event for when one of the clients sends a message.
        /// </summary>
        public event MessageReceivedDelegate MessageReceived
        {
            // Add and remove lock the instance, so concurrent subscribers cannot overwrite each
            // other's change to the delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { messageReceived += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { messageReceived -= value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AORotatorServer()
        {
            p = new PipeSecureServer();
            // Clients must open this exact local pipe name to reach the server.
            p.PipeName = @"\\.\pipe\AORotatorNamedPipe";
            p.UseASCIIEncoder = false;
            p.MessageReceived += new PipeSecureServer.MessageReceivedHandler(p_MessageReceived);
        }

        /// <summary>
        /// Use this to start the server after you have setup all the parameters.
        /// </summary>
        public bool Start()
        {
            // The security settings are copied only here, so they must be set before Start; later
            // changes to these fields do not reach the running pipe.
            p.PtrSecurity = this.PtrSecurity;
            p.SecAttrb = this.SecAttrb;
            p.PtrSecurity2 = this.PtrSecurity2;
            p.SecAttrb2 = this.SecAttrb2;
            p.Start();
            System.Threading.Thread.Sleep(300);
            return true;
        }

        /// <summary>
        /// To stop the server.
        /// </summary>
        public void Stop()
        {
            p.Dispose();
        }
        
        /// <summary>
        /// Input that does not deserialize is traced and dropped, so no listener sees it and no
        /// reply is sent.
        /// </summary>
        private void p_MessageReceived(PipeSecureServer.Client client, string message)
        {
            AORotatorMessage m;
            try
            {
                m = GetRotatorMessage(message);
            }
            catch
            {
                System.Diagnostics.Trace.WriteLine("Wrong message");
                System.Diagnostics.Trace.WriteLine("Message: " + message + " Time: " + System.DateTime.Now.TimeOfDay.TotalSeconds);
                return;
            }
            System.Diagnostics.Trace.WriteLine("Message: " + m.MessageType + " Time: " + System.DateTime.Now.TimeOfDay.TotalSeconds);
            // With no subscribers, a valid message is only traced.
            if (messageReceived != null)
                messageReceived(client, m);
        }
        
        /// <summary>
        /// Will provide a response to the client that sent a message.
        /// </summary>
        public void SendResponse(PipeSecureServer.Client client, AORotatorMessage message)
        {
            try
            {
                MemoryStream MS = new MemoryStream();
                System.IO.TextWriter tw = new System.IO.StreamWriter(MS);
                // Create an XmlSerializer to encode the message.
                XmlSerializer xmlSerializer = new XmlSerializer(message.GetType());
                // Serialize the message to XML.
                xmlSerializer.Serialize(tw, message);
                p.SendMessage(client, MS);
            }
            catch { ;}
        }

        /// <summary>
        /// Will deserialize the string to AORotatorMessage.
        /// </summary>
        public static AORotatorMessage GetRotatorMessage(string message)
        {
            MemoryStream MS = PipeSecureServer.GetMemoryStreamFromMessage(message);
            // Create an XmlSerializer to decode the message.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(AORotatorMessage));
            XmlTextReader xmlReader = new XmlTextReader(MS);
            // Rejects documents carrying a DTD and resolves nothing external, so client XML cannot
            // pull in entities or outside resources.
            xmlReader.DtdProcessing = DtdProcessing.Prohibit;
            xmlReader.XmlResolver = null;
            // Deserialize the XML to a new message.
            return (AORotatorMessage)xmlSerializer.Deserialize(xmlReader);
        }

        /// <summary>
        /// Releases the pipe exactly as Stop does.
        /// </summary>
        public void Dispose()
        {
            p.Dispose();
        }
    }
}
