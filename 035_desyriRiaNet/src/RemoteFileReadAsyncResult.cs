namespace de.syriRia.Net
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Closes an asynchronous file read: the file's name and hash, or the read exception.
    /// </summary>
    [Serializable()]
    public class RemoteFileReadAsyncResult : RemoteFileReadResult
    {
        /// <summary>
        /// Ctor.
        /// </summary>
        public RemoteFileReadAsyncResult(RemoteFileReadAsyncRequest request)
            : base(request)
        {
        }

        /// <summary>
        /// Ctor for serialization.
        /// </summary>
        protected RemoteFileReadAsyncResult(SerializationInfo info, StreamingContext context)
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
