using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting.Messaging;


namespace PrivoNor
{
    public class RemotingServer
    {
        
        private int Port;
        private string Uri;
        public RemotingBiDiObject remoteObject;

        /// <summary>
        /// Only stores the settings. Nothing listens until Connect is called.
        /// </summary>
        public  RemotingServer(int port,string uri)
            {
                 Port=port;
                 Uri=uri;
            }
        
        public bool Connect()
        {
            //Instantiate the RemotingBiDiObject.
            remoteObject = new RemotingBiDiObject();
            
            //Start listening for client messages.
            BinaryServerFormatterSinkProvider serverProv = new BinaryServerFormatterSinkProvider();
             // At Low, the binary formatter refuses to deserialize object references and delegates
             // sent by clients. Those would need Full.
             serverProv.TypeFilterLevel = TypeFilterLevel.Low;
            
            IDictionary rempropsTcp = new Hashtable();
            // "port" is the TcpChannel property key for the listening port.
            rempropsTcp["port"] = Port;
            TcpChannel channel = new TcpChannel(rempropsTcp, null, serverProv);

        
            // Without ensureSecurity: Mono's tcp channel cannot be secured, and refuses the
            // registration when asked to.
            ChannelServices.RegisterChannel(channel, false);
            ChannelDataStore cds = (ChannelDataStore)channel.ChannelData;


            //Publish the singleton instance of the remote object for all remote 
            //	clients to use. Registering the type on the same URI as well would take the URI
            //	first, and Marshal would then refuse it.
            RemotingServices.Marshal(remoteObject, Uri);

            //Attach to the remoting object’s message event.
            remoteObject.MessageEvent += new RemotingBiDiObject.MessageEventHandler(remoteObject_MessageEvent);
            
            // Always true. Failures to bind or publish surface as exceptions instead.
            return true;
        }

        private void remoteObject_MessageEvent(object sender, MessageEventArgs e)
        {
           
        }



        public void SendMessage(String text)
        {
            // Needs Connect to have run first. Until then remoteObject is null.
            remoteObject.SendMessage(text);
        }




    }
}
