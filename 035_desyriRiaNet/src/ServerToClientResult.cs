namespace de.syriRia.Net
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The client's acknowledgement of a ServerToClientRequest.
    /// </summary>
    [Serializable()]
    public class ServerToClientResult : CommandResult
    {
        /// <summary>
        /// Ctor.
        /// </summary>
        public ServerToClientResult(ServerToClientRequest request)
            : base(request)
        {
        }

        /// <summary>
        /// Ctor for serialization.
        /// </summary>
        protected ServerToClientResult(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Travels without log-in, the same as its request.
        /// </summary>
        public override CommandTypeConstants CommandType
        {
            get
            {
                return CommandTypeConstants.SimpleComand;
            }
        }
    }
}
