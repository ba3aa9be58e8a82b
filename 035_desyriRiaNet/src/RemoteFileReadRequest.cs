namespace de.syriRia.Net
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The remote file read request names the file the server is to send.
    /// </summary>
    [Serializable()]
    public class RemoteFileReadRequest : CommandRequest
    {
        /// <summary>
        /// The path of the file on the remote machine.
        /// </summary>
        public string Path;

        /// <summary>
        /// The kind of file.
        /// </summary>
        public FileTypeConstants FileType;

        /// <summary>
        /// The client setup file (relative path) when FileType is ClientSetup.
        /// </summary>
        public string ClientSetupFileName;

        /// <summary>
        /// Ctor.
        /// </summary>
        public RemoteFileReadRequest()
        {
        }

        /// <summary>
        /// Ctor for serialization.
        /// </summary>
        protected RemoteFileReadRequest(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Creates a new Result.
        /// </summary>
        public override CommandResult CreateResult()
        {
            return new RemoteFileReadResult(this);
        }
    }
}
