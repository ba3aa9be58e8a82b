namespace de.syriRia.Net
{
    using System;
    using System.Runtime.Serialization;
    using de.syriRia;
    using de.syriRia.Common;
    using System.Security.Cryptography;
    using de.syriRia.Diagnostics;

    /// <summary>
    /// The remote file read result contains the file data
    /// returned for a <see cref="RemoteFileReadRequest"/>.
    /// </summary>
    [Serializable()]
    public class RemoteFileReadResult : CommandResult
    {

        /// <summary>
        /// Holds the binary file data.
        /// </summary>
        public byte[] Buffer = null;

        /// <summary>
        /// Holds the source file name on the remote machine.
        /// </summary>
        public string SourceFileName = null;

        /// <summary>
        /// Hash der Datei im Quell-Ordner.
        /// </summary>
        public byte[] SourceHash = new byte[0];

        /// <summary>
        /// holds the exception thrown when reading the remote file.
        /// </summary>
        public Exception FileReadException = null;

        /// <summary>
        /// Ctor.
        /// </summary>
        public RemoteFileReadResult(RemoteFileReadRequest request)
            : base(request)
        {

        }

        /// <summary>
        /// Ctor for serialization.
        /// </summary>
        protected RemoteFileReadResult(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }







    }
}
