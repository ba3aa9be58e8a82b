namespace de.syriRia.Net
{
    using System;
    using System.IO;
    using System.Runtime.Serialization;
    using de.syriRia;
    using de.syriRia.Common;
    using de.syriRia.Diagnostics;

    /// <summary>
    /// The remote file write request contains all information
    /// about the file to write to the remote machine.
    /// </summary>
    [Serializable()]
    public class RemoteFileWriteRequest : CommandRequest
    {
        /// <summary>
        /// Holds the path to the remote file.
        /// </summary>
        public string Path;

        /// <summary>
        /// Holds name of file.
        /// </summary>
        public string Filename;

        /// <summary>
        /// Der Dateityp
        /// </summary>
        /// <remarks>
        /// Wenn der Dateityp gesetzt wird, wird Path und Filename ignoriert.
        /// Der Zielpfad richtet sich nach dem Dateityp
        /// </remarks>
        public FileTypeConstants FileType;

        /// <summary>
        /// Holds the binary file data.
        /// </summary>
        public byte[] Buffer = null;

        /// <summary>
        /// Hash der Datei im Quell-Ordner.
        /// </summary>
        public byte[] SourceHash = new byte[0];

        /// <summary>
        /// Ctor.
        /// </summary>
        public RemoteFileWriteRequest()
        {

        }

        /// <summary>
        /// Ctor for serialization.
        /// </summary>
        protected RemoteFileWriteRequest(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        /// <summary>
        /// Creates a new Result.
        /// </summary>
        public override CommandResult CreateResult()
        {
            // Each write request produces a RemoteFileWriteResult, which carries any write
            // exception in FileWriteException.
            return new RemoteFileWriteResult(this);
        }
    }
}
