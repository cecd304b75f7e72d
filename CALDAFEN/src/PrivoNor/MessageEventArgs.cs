/*
 * Carries a received text message as event data, set once in the constructor and only readable
 * afterward.
 */
using System;

namespace PrivoNor
{
    public class MessageEventArgs : EventArgs
    {
        private string message;
        public string Message
        {
            get { return message; }
        }

        public MessageEventArgs(string msg)
        {
            message = msg;
        }
    }
}
