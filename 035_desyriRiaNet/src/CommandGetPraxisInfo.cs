/*
 * Asks the praxis service for the PraxisInfo of the connected praxis: the request carries no data,
 * and the result created by CreateResult has a settable PraxisInfo that holds the answer.
 */
using System;
using de.syriRia.Settings;
using System.Runtime.Serialization;
using de.syriRia.Diagnostics;

namespace de.syriRia.Net
{
    [Serializable]
    public class GetPraxisInfoRequest : CommandRequest
    {
        public GetPraxisInfoRequest()
        {
        }

        protected GetPraxisInfoRequest(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

    public override CommandTypeConstants CommandType
    {
        get { return CommandTypeConstants.CommandServicePraxis; }
    }

    /// <summary>
    /// Creates the GetPraxisInfoResult bound to this request; its PraxisInfo stays null until it is
    /// assigned.
    /// </summary>
    public override CommandResult CreateResult()
    {
        return new GetPraxisInfoResult(this);
    }
}

    [Serializable]
    public class GetPraxisInfoResult : CommandResult
    {
        public override CommandTypeConstants CommandType
        {
            get { return CommandTypeConstants.CommandServicePraxis; }
        }
        public PraxisInfo PraxisInfo{ get; set; }

        protected GetPraxisInfoResult(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public GetPraxisInfoResult(GetPraxisInfoRequest request) : base(request)
        {
        }
}
}
