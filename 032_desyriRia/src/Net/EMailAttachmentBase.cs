/*
 * Holds the state shared by attachments, alternate views and linked resources: the content as a
 * byte array, a content id, a content type and a transfer encoding. Each public constructor path
 * ends in one that takes the bytes from a stream, a file or an array and then derives the transfer
 * encoding from the content type. Subclasses build System.Net.Mail objects from ContentStream,
 * which hands each caller a new stream over the same bytes.
 */
using System;
using SysAttachment = System.Net.Mail.Attachment;
using SysAttachmentBase = System.Net.Mail.AttachmentBase;
using System.Net.Mime;
using System.IO;

namespace de.syriRia.Net
{
    /// <summary>
    /// Klasse für einen Anhang zu einem Bitstream (File, Resource, ...)
    /// </summary>
    [Serializable]
    public abstract class EMailAttachmentBase
    {
        /// <summary>
        /// Assigned only in the constructors and never replaced afterwards.
        /// </summary>
        private Byte[] mBytes;
        private string mContentId;
        private EMailContentType mContentType;
        private TransferEncoding mTransferEncoding;

        #region Properties

        /// <summary>
        /// Einbettselement in HTML-Email (msg.body)
        /// </summary>
        public string ContentId
        {
            get { return mContentId; }
            set { mContentId = value; }
        }

        /// <summary>
        /// Inhaltstyp; beim Setzen wird die Kodierungsart angepasst
        /// </summary>
        public EMailContentType ContentType
        {
            // The getter creates an empty content type when none is set, so it never returns null
            // even though the field may be null.
            get
            {
                if (mContentType == null)
                    mContentType = new EMailContentType();
                return mContentType;
            }
            // Setting the content type overwrites TransferEncoding, so an encoding set earlier is
            // lost. To keep a specific encoding, assign TransferEncoding after the content type.
            set
            {
                mContentType = value;
                EncodingFromContentType(mContentType);
            }
        }
        /// <summary>
        /// Kodierungsart
        /// </summary>
        public TransferEncoding TransferEncoding
        {
            get { return mTransferEncoding; }
            set { mTransferEncoding = value; }
        }
        /// <summary>
        /// Inhalte als Byte[]
        /// </summary>
        public byte[] ContentBytes
        {
            // Returns the stored array itself, so changes made through it change this object's
            // content.
            get { return mBytes; }
        }
        /// <summary>
        /// Inhalte als Stream
        /// </summary>
        public Stream ContentStream
        {
            // Each read wraps the same array in a new MemoryStream at position 0, so several
            // consumers read independently. It returns null when no bytes are held.
            get
            {
                if (mBytes != null)
                    return new MemoryStream(mBytes);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Leaves the content unset, so ContentStream returns null until something else sets it.
        /// </summary>
        internal EMailAttachmentBase()
        {
        }

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="contentStream">Contentstream</param>
        protected EMailAttachmentBase(Stream contentStream): this(contentStream, (EMailContentType)null)
        {
        }
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="fileName">Dateiname</param>
        protected EMailAttachmentBase(string fileName): this(fileName, (EMailContentType)null)
        {}
        /// <summary>
        /// Maps the media type to a transfer encoding by exact, case-sensitive match.
        /// "message/rfc822", "text/ascii" and "text/html" give SevenBit. Any other type, for
        /// example "image/png" or "text/plain", gives Base64. A null content type also gives
        /// Base64.
        /// </summary>
        private void EncodingFromContentType(EMailContentType contentType)
        {
            if (contentType != null)
            {
                // Reads the field rather than the parameter; every caller has just stored the
                // parameter there. A null MediaType falls to the default case and yields Base64.
                switch (mContentType.MediaType)
                {
                    case "message/rfc822":
                    case "text/ascii":
                    case "text/html":
                        TransferEncoding = TransferEncoding.SevenBit;
                        break;
                    default:
                        TransferEncoding = TransferEncoding.Base64;
                        break;
                }
            }
            else
                TransferEncoding = TransferEncoding.Base64;
        }
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="contentStream">Contentstream</param>
        /// <param name="contentType">Contentype</param>
        protected EMailAttachmentBase(Stream contentStream, EMailContentType contentType)
        {
            // einbetten
            mBytes = new Byte[contentStream.Length];
            // Reads from the stream's current position into an array sized from its Length. The
            // stream is not closed here.
            contentStream.Read(mBytes, 0, (int)contentStream.Length);
            mContentType = contentType;
            EncodingFromContentType(mContentType);
        }
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="contentBytes">ContentBytes</param>
        /// <param name="contentType">Contentype</param>
        protected EMailAttachmentBase(Byte[] contentBytes, EMailContentType contentType)
        {
            // The array is stored as given, not copied, so later changes by the caller show
            // through in this object.
            mBytes = contentBytes;
            mContentType = contentType;
            EncodingFromContentType(mContentType);
        }
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="fileName">Dateiname</param>
        /// <param name="contentType">Contentype</param>
        /// <exception cref="FileNotFoundException"></exception>
        protected EMailAttachmentBase(string fileName, EMailContentType contentType)
        {
            // File.ReadAllBytes reads the whole file at once and throws if the file is missing or
            // unreadable, in which case no object is created.
            mBytes = File.ReadAllBytes(fileName);
            mContentType = contentType;
            EncodingFromContentType(mContentType);

        }
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="contentStream">Contentstream</param>
        /// <param name="mediaType">Contentype</param>
        protected EMailAttachmentBase(Stream contentStream, string mediaType): this(contentStream, new EMailContentType(mediaType))
        {
        }
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="contentBytes">ContentBytes</param>
        /// <param name="mediaType">Contentype</param>
        protected EMailAttachmentBase(Byte[] contentBytes, string mediaType): this(contentBytes, new EMailContentType(mediaType))
        {
        }
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="fileName">Dateiname</param>
        /// <param name="mediaType">Contentype</param>
        /// <exception cref="FileNotFoundException"></exception>
        protected EMailAttachmentBase(string fileName, string mediaType): this(fileName, new EMailContentType(mediaType))
        {
        }

    }
}
