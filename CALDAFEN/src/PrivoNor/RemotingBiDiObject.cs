using System;

namespace PrivoNor
{
    /// <summary>
    /// As a MarshalByRefObject it is used through a proxy across processes, so the events fire in
    /// the process that hosts the object.
    /// </summary>
    [Serializable]
    public class RemotingBiDiObject : MarshalByRefObject
    {
        public delegate void MessageEventHandler(object sender, MessageEventArgs e);
        /// <summary>
        /// Message event handler to get notifications about a new event
        /// </summary>
        public event MessageEventHandler MessageEvent;

        /// <summary>
        /// Client connected event handler
        /// </summary>
        public delegate void ClientConnectedHandler(object sender);

        /// <summary>
        /// Client connected event
        /// </summary>
        public event ClientConnectedHandler ClientConnected;
        /// <summary>
        /// Constructor
        /// </summary>
        public RemotingBiDiObject()
        {
        }

        /// <summary>
        /// Indicate that you want to live forever!
        /// If you change this code to return some time the object will die after that time
        /// </summary>
        public override object InitializeLifetimeService()
        {
            // A null lease means the remoted object is never collected by lifetime expiry.
            return null;
        }

        /// <summary>
        /// Send a simple string message
        /// </summary>
        /// <param name="name">Name sent in the message</param>
        /// <returns>A hello message containing the name </returns>
        public string SendMessage(string name)
        {
            // Throws NullReferenceException if no handler is attached, so the server must
            // subscribe before clients call.
            MessageEvent(this, new MessageEventArgs(name));
            return "Hello there, " + name + "!";
        }

        /// <summary>
        /// Tell the server-side object that the client has connected
        /// </summary>
        /// <returns>Always true</returns>
        public bool ConnectClient()
        {
            // Same as above: a ClientConnected handler is required before any client calls this.
            ClientConnected(this);
            return true;
        }
    }
}
