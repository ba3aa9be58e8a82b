/*
 * Serializable command event carrying a text message in answer to a string command request. It
 * reports the same command type as StringCommandResult.
 */
using System;
using System.Runtime.Serialization;

namespace de.syriRia.Net
{
    [Serializable]
    public class StringCommandEvent : CommandEvent
    {
        #region member

        private string mMessage;

        #endregion


        #region properties

        public string Message
        {
            get { return mMessage; }
            set { mMessage = value; }
        }

        #endregion


        #region construction

        /// <summary>
        /// The originating request goes to the CommandEvent base constructor; only the message is
        /// kept here.
        /// </summary>
        public StringCommandEvent(StringCommandRequest request, string message)
            : base(request)
        {
            this.mMessage = message;
        }

        #endregion

        #region deserialization constructor
        /// <summary>
        /// Deserialization constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected StringCommandEvent(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion


        #region overrides
        /// <summary>
        /// Ermittelt den CommandType des StringCommandEvent
        /// </summary>
        public override CommandTypeConstants CommandType
        {
            // This is a fixed constant, so every instance reports the result type whatever its
            // message holds.
            get { return CommandTypeConstants.CMD_BIDIRECT_STRING_RESULT; }
        }
        #endregion
    }
}
