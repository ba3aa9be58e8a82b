namespace de.syriRia.Net
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The answer to one upload chunk; FileWriteException holds the write exception.
    /// </summary>
    [Serializable()]
    public class RemoteFileWriteAsyncResult : RemoteFileWriteResult
    {
        /// <summary>
        /// Ctor.
        /// </summary>
        public RemoteFileWriteAsyncResult(RemoteFileWriteAsyncRequest request)
            : base(request)
        {
        }

        /// <summary>
        /// Ctor for serialization.
        /// </summary>
        protected RemoteFileWriteAsyncResult(SerializationInfo info, StreamingContext context)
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
