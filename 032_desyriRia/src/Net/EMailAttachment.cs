/*
 * Represents a mail attachment held as bytes, with a disposition, a name, and the name's encoding
 * kept as an encoding name string. It converts to and from System.Net.Mail.Attachment. The
 * outgoing conversion carries only the media type and three disposition fields. The incoming
 * conversion copies the whole disposition through EMailContentDisposition's implicit operator.
 */
using System;
using System.Text;
using SysAttachment = System.Net.Mail.Attachment;
using SysContentDisposition = System.Net.Mime.ContentDisposition;
using System.IO;

namespace de.syriRia.Net
{
    /// <summary>
    /// vehält einen email Anhang
    /// </summary>
    [Serializable]
    public class EMailAttachment : EMailAttachmentBase
    {
        EMailContentDisposition mContentDisposition;
        string mName;
        string mNameEncoding;

        /// <summary>
        /// Ähnlich einem ContentType - beschreibt jedoch zusätzliche Attribute der ContentBytes, wie Creation date, ...
        /// </summary>
        public EMailContentDisposition contentDisposition
        {
            // The disposition is created on first read from a default disposition, so the outgoing
            // conversion always has one to read.
            get
            {
                if (mContentDisposition == null)
                    mContentDisposition = new EMailContentDisposition();
                return mContentDisposition;
            }
            set { mContentDisposition = value; }
        }
        /// <summary>
        /// Name (meist der Dateiname mit dem der Anhang in den Mailserver gelegt wurde)
        /// </summary>
        public string name
        {
            get { return mName; }
            set { mName = value; }
        }
        /// <summary>
        /// Encoding-Format des Feldes Name
        /// </summary>
        public string nameEncoding
        {
            get { return mNameEncoding; }
            set { mNameEncoding = value; }
        }

        public EMailAttachment(Stream contentStream): base(contentStream) { }
        public EMailAttachment(string fileName): base(fileName) { }
        public EMailAttachment(Stream contentStream, EMailContentType contentType): base(contentStream, contentType) { }
        public EMailAttachment(Stream contentStream, string mediaType): base(contentStream, mediaType) { }
        public EMailAttachment(string fileName, EMailContentType contentType): base(fileName, contentType) { }
        public EMailAttachment(string fileName, string mediaType): base(fileName, mediaType) { }

        public static implicit operator SysAttachment(EMailAttachment ea)
        {
            SysAttachment _att;

            // Only the media type is passed on. Charset, name, boundary and parameters of the
            // content type are not copied to the system attachment.
            _att = new SysAttachment(ea.ContentStream, new System.Net.Mime.ContentType(ea.ContentType.MediaType));
            // The implicit conversion builds a complete system disposition, but only its type,
            // file name and Inline flag are copied below.
            SysContentDisposition cd = ea.contentDisposition;
            _att.ContentDisposition.DispositionType = cd.DispositionType;
            _att.ContentDisposition.FileName = cd.FileName;
            // On the system ContentDisposition, setting Inline also sets the disposition type to
            // inline or attachment. So this assignment decides the final type over the one set two
            // lines above.
            _att.ContentDisposition.Inline = cd.Inline;
            _att.ContentId = ea.ContentId;
            _att.Name = ea.name;
            // The stored name is resolved with Encoding.GetEncoding; for example, "utf-8" gives
            // the UTF-8 encoding. Null stays null, and an unknown name makes GetEncoding throw.
            _att.NameEncoding = ea.nameEncoding != null ? Encoding.GetEncoding(ea.nameEncoding) : null;
            _att.TransferEncoding = ea.TransferEncoding;
            return _att;
        }

        public static implicit operator EMailAttachment(SysAttachment att)
        {
            EMailAttachment _att;

            // The constructor parses the media type and derives a TransferEncoding from it. The
            // assignment two lines below replaces that with the source attachment's encoding.
            _att = new EMailAttachment(att.ContentStream, att.ContentType.MediaType);                
            _att.contentDisposition = att.ContentDisposition;
            _att.ContentId = att.ContentId;
            _att.name = att.Name;  
            // Stores the encoding's WebName, for example "utf-8", which the outgoing operator
            // turns back into an Encoding.
            _att.nameEncoding = att.NameEncoding != null ? att.NameEncoding.WebName : null;
            _att.TransferEncoding = att.TransferEncoding;
            return _att;
        }
    }
}
