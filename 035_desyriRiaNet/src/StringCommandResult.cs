/*
 * Serializable result that StringCommandRequest.CreateResult returns for a string request; it
 * holds the text reply in Answer.
 */
using System;
using System.Runtime.Serialization;

namespace de.syriRia.Net
{
    [Serializable]
    public class StringCommandResult : CommandResult
    {
        /// <summary>
        /// Neither constructor sets Answer, so it stays null until something assigns it.
        /// </summary>
        public string Answer { get; set; }

        #region constructor

        public StringCommandResult(StringCommandRequest request)
            : base(request)
        {
        }
        #endregion

        #region deserialization constructor
        /// <summary>
        /// Deserialization constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected StringCommandResult(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        /// <summary>
        /// Ermittelt den CommandType des StringCommandResult
        /// </summary>
        public override CommandTypeConstants CommandType
        {
            // Same constant as StringCommandEvent, so both kinds of answer share
            // CMD_BIDIRECT_STRING_RESULT.
            get { return CommandTypeConstants.CMD_BIDIRECT_STRING_RESULT; }
        }
    }
}
