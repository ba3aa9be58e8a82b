/*
 * Request/result pair for a praxis service command that sends a PraxisInfo to the server; the
 * request's CreateResult builds the matching AddPraxisResult, which has room for a NoLoginReason
 * and a SettingsIni.
 */
using System;
using de.syriRia.Settings;
using System.Runtime.Serialization;

namespace de.syriRia.Net
{
    [Serializable]
    public class AddPraxisRequest : CommandRequest
    {
        public override CommandTypeConstants CommandType
        {
            get { return CommandTypeConstants.CommandServicePraxis; }
        }
public PraxisInfo PraxisInfo { get; private set; }

public AddPraxisRequest(PraxisInfo praxisInfo)
        {
            this.PraxisInfo = praxisInfo;
        }

        protected AddPraxisRequest(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        /// <summary>
        /// Each request builds its own result type and passes itself to the base, so the result is
        /// linked to the request that produced it.
        /// </summary>
        public override CommandResult CreateResult()
        {
            return new AddPraxisResult(this);
        }
}

    [Serializable]
    public class AddPraxisResult : CommandResult
    {
        public NoLoginReason NoLoginReason;

        public override CommandTypeConstants CommandType
        {
            get { return CommandTypeConstants.CommandServicePraxis; }
        }
        public SettingsIni SettingsIni { get; set; }
        
        public AddPraxisResult(AddPraxisRequest request) : base(request) 
        {
        }

        protected AddPraxisResult(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

    }
}
