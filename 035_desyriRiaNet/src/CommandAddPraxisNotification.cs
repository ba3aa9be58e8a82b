/*
 * Request/result pair for a praxis service command that sends a PraxisInfo; the result carries
 * nothing beyond what CommandResult already holds.
 */
using System;
using System.Runtime;
using de.syriRia.Settings;
using System.Runtime.Serialization;

namespace de.syriRia.Net
{
    [Serializable]
    public class AddPraxisNotificationRequest : CommandRequest
    {
        public override CommandTypeConstants CommandType
        {
            get { return CommandTypeConstants.CommandServicePraxis; }
        }
        public PraxisInfo PraxisInfo { get; private set; }
        
        public AddPraxisNotificationRequest(PraxisInfo praxisInfo)
        {
            this.PraxisInfo = praxisInfo;
        }

        /// <summary>
        /// Deserialization constructor: it hands info and context to the base and reads nothing
        /// itself.
        /// </summary>
        protected AddPraxisNotificationRequest(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        /// <summary>
        /// Creates the result paired with this request, so the sender gets back an
        /// AddPraxisNotificationResult.
        /// </summary>
        public override CommandResult CreateResult()
        {
            return new AddPraxisNotificationResult(this);
        }
    }

    [Serializable]
    public class AddPraxisNotificationResult : CommandResult
    {
        public override CommandTypeConstants CommandType
        {
            get { return CommandTypeConstants.CommandServicePraxis; }
        }
        public AddPraxisNotificationResult(AddPraxisNotificationRequest request) : base(request) 
        {
        }

        protected AddPraxisNotificationResult(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
