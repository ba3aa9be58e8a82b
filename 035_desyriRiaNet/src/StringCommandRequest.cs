using System;
using System.Runtime.Serialization;

namespace de.syriRia.Net
{
    [Serializable]
    public class StringCommandRequest : CommandRequest
    {
        #region members        
        /// <summary>
        /// The field defaults to empty, but the constructor stores data as given, so null is
        /// possible. The deserialization constructor does not set the field.
        /// </summary>
        private string mData = string.Empty;
        #endregion

        #region construction
        /// <summary>
        /// Standard-Initialisierung
        /// </summary>
        /// <param name="data">Beliebige Daten, wie sie den Kommando-Empfänger auch empfängt.
        /// Der Aufbau der Daten ist abhängig vom zu empfangenen Kommando.</param>
        public StringCommandRequest(string data)
        {
            this.mData = data;
            // The request is explicitly marked for queuing, whatever default the base class has.
            this.DontQueue = false;
        }
        #endregion

        #region deserialization constructor
        /// <summary>
        /// Deserialization constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected StringCommandRequest(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region overrides
        /// <summary>
        /// Erstellt ein passendes CommandResult Objekt für dieses Request
        /// </summary>
        /// <returns>das passende CommandResult</returns>
        public override CommandResult CreateResult()
        {
            // Each request is paired with a new StringCommandResult whose Answer starts unset.
            return new StringCommandResult(this);
        }

        public string Data
        {
            get { return this.mData; }
        }

        /// <summary>
        /// Ermittelt den CommandType des StringCommandRequest
        /// </summary>
        public override CommandTypeConstants CommandType
        {
            // Requests use CMD_BIDIRECT_STRING, while the result and the event both use
            // CMD_BIDIRECT_STRING_RESULT.
            get { return CommandTypeConstants.CMD_BIDIRECT_STRING; }
        }
        #endregion
    }
}
