/*
 * Represents a resource, such as an image used by an alternate view, that adds a content link URI
 * to the shared byte content. It converts to and from System.Net.Mail.LinkedResource.
 */
using System;
using System.Net.Mime;
using System.IO;
using SysLinkedResource = System.Net.Mail.LinkedResource;

namespace de.syriRia.Net
{
    /// <summary>
    /// Klasse für verlinkte Ressourcen (Bilder in alternativen Emailviews, ...)
    /// </summary>
    [Serializable]
    public class EMailLinkedResource : EMailAttachmentBase
    {
        private Uri mContentLink;

        /// <summary>
        /// Ressource
        /// </summary>
        public Uri ContentLink
        {
            get { return mContentLink; }
            set { mContentLink = value; }
        }

        public EMailLinkedResource(Stream contentStream): base(contentStream){}
        public EMailLinkedResource(string fileName): base(fileName){}        
        public EMailLinkedResource(Stream contentStream, EMailContentType contentType) : base(contentStream, contentType) { }
        public EMailLinkedResource(Stream contentStream, string mediaType) : base(contentStream, mediaType) { }
        public EMailLinkedResource(string fileName, EMailContentType contentType) : base(fileName, contentType) { }
        public EMailLinkedResource(string fileName, string mediaType) : base(fileName, mediaType){}

        /// <summary>
        /// Builds the system resource on a new MemoryStream over the stored bytes. It then converts
        /// the content type field by field and sets the transfer encoding after it.
        /// </summary>
        public static implicit operator SysLinkedResource(EMailLinkedResource lr)
        {
            SysLinkedResource _lr = new SysLinkedResource(lr.ContentStream);
            _lr.ContentId = lr.ContentId;
            _lr.ContentType = (ContentType)lr.ContentType;
            _lr.TransferEncoding = lr.TransferEncoding;
            _lr.ContentLink = lr.ContentLink;
            return _lr;
        }

        public static implicit operator EMailLinkedResource(SysLinkedResource lr)
        {
            // Constructed from the stream alone, so the base first derives Base64 from a null
            // content type, before the real type is assigned.
            EMailLinkedResource _lr = new EMailLinkedResource(lr.ContentStream);
            _lr.ContentId = lr.ContentId;
            _lr.ContentType = (EMailContentType)lr.ContentType;
            // This must follow the ContentType assignment, whose setter recomputes
            // TransferEncoding from the media type and would otherwise replace the source
            // resource's value.
            _lr.TransferEncoding = lr.TransferEncoding;
            _lr.ContentLink = lr.ContentLink;
            return _lr;
        }
    }
}
