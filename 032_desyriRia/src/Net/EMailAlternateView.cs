/*
 * Wraps an alternate mail body and the linked resources it refers to, and converts it to and from
 * System.Net.Mail.AlternateView. The content is held by EMailAttachmentBase as bytes. This class
 * adds a base URI and a list of EMailLinkedResource objects. Both operators copy field by field,
 * and they convert each resource through EMailLinkedResource's own operators.
 */
using System;
using System.Collections.Generic;
using System.Net.Mime;
using System.IO;
using SysLinkedResource = System.Net.Mail.LinkedResource;
using SysAlternateView = System.Net.Mail.AlternateView;

namespace de.syriRia.Net
{
    /// <summary>
    /// Klasse für alternative email body views
    /// </summary>
    [Serializable]
    public class EMailAlternateView : EMailAttachmentBase
    {
        private List<EMailLinkedResource> mLinkedResources;
        private Uri mBaseUri;

        /// <summary>
        /// Basis-Uri für relative Verweise der Ansicht
        /// </summary>
        public Uri baseUri
        {
            get { return mBaseUri; }
            set { mBaseUri = value; }
        }

        /// <summary>
        /// verlinkte Ressourcen (Grafken, ...)
        /// </summary>
        public List<EMailLinkedResource> linkedResources
        {
            get
            {
                // The list is created on first read, so the getter never returns null. There is no
                // setter, so callers add resources to the returned list.
                if (mLinkedResources == null)
                    mLinkedResources = new List<EMailLinkedResource>();
                return mLinkedResources;
            }
        }

        public EMailAlternateView(Stream contentStream): base(contentStream) { }
        public EMailAlternateView(string fileName): base(fileName){}
        public EMailAlternateView(Stream contentStream, EMailContentType contentType) : base(contentStream, contentType) { }
        public EMailAlternateView(Stream contentStream, string mediaType) : base(contentStream, mediaType) { }
        public EMailAlternateView(string fileName, EMailContentType contentType) : base(fileName, contentType) { }
        public EMailAlternateView(string fileName, string mediaType) : base(fileName, mediaType){}

        /// <summary>
        /// Builds the system view on a new MemoryStream over the stored bytes and the converted
        /// content type. TransferEncoding is then set explicitly, so the system view carries the
        /// value stored here.
        /// </summary>
        public static implicit operator SysAlternateView(EMailAlternateView av)
        {
            SysAlternateView _av = new SysAlternateView(av.ContentStream, (ContentType)av.ContentType);
            _av.ContentId = av.ContentId;
            _av.TransferEncoding = av.TransferEncoding;
            _av.BaseUri = av.baseUri;
            foreach (EMailLinkedResource emlr in av.linkedResources)
            {
                // Each resource is converted by EMailLinkedResource's implicit operator and gets
                // its own stream over its stored bytes.
                _av.LinkedResources.Add((SysLinkedResource)emlr);
            }
            return _av;
        }

        public static implicit operator EMailAlternateView(SysAlternateView av)
        {
            EMailAlternateView _av = new EMailAlternateView(av.ContentStream);
            _av.ContentId = av.ContentId;
            _av.ContentType = (EMailContentType)av.ContentType;
            // This must come after the ContentType assignment, because that setter recomputes
            // TransferEncoding from the media type. This line puts back the source view's
            // encoding.
            _av.TransferEncoding = av.TransferEncoding;
            _av.baseUri = av.BaseUri;
            foreach (SysLinkedResource slr in av.LinkedResources)
            {
                _av.linkedResources.Add((EMailLinkedResource)slr);
            }
            return _av;
        }
    }
}
