namespace de.syriRia.Net
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// One chunk of a file upload; First opens the target file, Last closes it and checks the hash.
    /// </summary>
    [Serializable()]
    public class RemoteFileWriteAsyncRequest : RemoteFileWriteRequest
    {
        /// <summary>
        /// The first chunk of the file.
        /// </summary>
        public bool First;

        /// <summary>
        /// The last chunk of the file.
        /// </summary>
        public bool Last;

        /// <summary>
        /// Ctor.
        /// </summary>
        public RemoteFileWriteAsyncRequest()
        {
        }

        /// <summary>
        /// Ctor for serialization.
        /// </summary>
        protected RemoteFileWriteAsyncRequest(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Creates a new Result.
        /// </summary>
        public override CommandResult CreateResult()
        {
            return new RemoteFileWriteAsyncResult(this);
        }

        /// <summary>
        /// Reported as a simple command, the same as RemoteFileReadAsyncRequest.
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
