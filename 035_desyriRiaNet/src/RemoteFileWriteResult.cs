namespace de.syriRia.Net
{
    using System;
    using System.Runtime.Serialization;
    using de.syriRia;
    using de.syriRia.Common;
    using System.Security.Cryptography;
    using de.syriRia.Diagnostics;

    /// <summary>
    /// The remote file write result tells the outcome
    /// of a <see cref="RemoteFileWriteRequest"/>.
    /// </summary>
    [Serializable()]
    public class RemoteFileWriteResult : CommandResult
    {

        /// <summary>
        /// holds the exception thrown when writing the remote file.
        /// </summary>
        public Exception FileWriteException = null;

        /// <summary>
        /// Ctor.
        /// </summary>
        public RemoteFileWriteResult(RemoteFileWriteRequest request)
            : base(request)
        {

        }

        /// <summary>
        /// Ctor for serialization.
        /// </summary>
        protected RemoteFileWriteResult(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
    }
}
