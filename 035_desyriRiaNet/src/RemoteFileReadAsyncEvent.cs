namespace de.syriRia.Net
{
    using System;
    using System.Runtime.Serialization;
    using de.syriRia;

    /// <summary>
    /// The remote file read event contains all information
    /// about the file being read by the <see cref="RemoteFileReadAsyncRequest"/>.
    /// </summary>
    [Serializable()]
    public class RemoteFileReadAsyncEvent : CommandEvent
    {
        /// <summary>
        /// Holds the most recent bytes read.
        /// </summary>
        public byte[] Chunk = null;

        /// <summary>
        /// Holds the source file name on the remote machine.
        /// </summary>
        public string SourceFileName = null;

        /// <summary>
        /// The size of the chunk.
        /// </summary>
        public int ChunkSize = 0;

        /// <summary>
        /// Are we at the beginning of the file?
        /// </summary>
        public bool IsFirst = false;

        /// <summary>
        /// Position of the chunk in the file (if the chunk was send to a new file)
        /// </summary>
        public Int64 TargetPosition = 0;

        /// <summary>
        /// The size of the source file.
        /// </summary>
        public Int64 Total = 0;

        /// <summary>
        /// A message text the client might forward to the user.
        /// </summary>
        public string Message = null;
        /// <summary>
        /// holds the exception thrown when reading the remote file.
        /// </summary>
        public Exception ReadException = null;

        /// <summary>
        /// Ctor.
        /// </summary>
        public RemoteFileReadAsyncEvent(RemoteFileReadAsyncRequest request)
            : base(request)
        {

        }

        /// <summary>
        /// Ctor for serialization.
        /// </summary>
        protected RemoteFileReadAsyncEvent(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }







    }
}
