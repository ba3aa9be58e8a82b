namespace de.syriRia.Net
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The remote file read request contains all information
    /// to request a file airer service.
    /// </summary>
    [Serializable()]
    public class RemoteFileReadAsyncRequest : RemoteFileReadRequest
    {
        /// <summary>
        /// The size of the buffer in bytes.
        /// </summary>
        public int ChunkSize = 1024;



        /// <summary>
        /// Der Dateiname.
        /// </summary>
        public string DateiName = "";

        /// <summary>
        /// Ctor.
        /// </summary>
        public RemoteFileReadAsyncRequest()
        {

        }

        /// <summary>
        /// Ctor for serialization.
        /// </summary>
        protected RemoteFileReadAsyncRequest(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }



        /// <summary>
        /// Creates a new Result.
        /// </summary>
        public override CommandResult CreateResult()
        {
            // The result type must match the request type, because each request creates its own
            // result.
            return new RemoteFileReadAsyncResult(this);
        }

        /// <summary>
        /// Reported as a simple command, the same as ServerToClientRequest.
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
