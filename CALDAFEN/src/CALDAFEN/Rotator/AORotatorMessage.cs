/*
 * Serializable rotator message: a type string, one bool or float input, matching outputs for the
 * reply, and exception fields that let a reply carry an error back. Every constructor starts with
 * RaiseException false.
 */
using System;



namespace CALDAFEN.Rotator
{
    [Serializable]
    public class AORotatorMessage
    {
        /// <summary>
        /// Only the fields a constructor takes are set; the rest keep their defaults.
        /// </summary>
        public string MessageType;
        public Boolean ParamInBool;
        public float ParamInFloat;
        public Boolean ParamOutBool;
        public float ParamOutFloat;
        public Boolean RaiseException;
        public string ExceptionText;
        public int ExceptionErrorCode;

        public AORotatorMessage()
        {
            this.RaiseException = false;
        }

        public AORotatorMessage(string messageType)
        {
            this.RaiseException = false;
            this.MessageType = messageType;
        }

        public AORotatorMessage(string messageType, bool paramInBool)
        {
            this.RaiseException = false;
            MessageType = messageType;
            ParamInBool = paramInBool;
        }

        public AORotatorMessage(string messageType, float paramInFloat)
        {
            this.RaiseException = false;
            MessageType = messageType;
            ParamInFloat = paramInFloat;
        }
    }
}
