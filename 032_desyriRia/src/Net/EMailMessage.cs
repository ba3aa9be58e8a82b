/*
 * Provides address, alternate-view and attachment types that mirror the System.Net.Mail classes,
 * with implicit conversions in both directions so they can be used with that library. EMailAddress
 * checks its input through MailAddress and copies the parsed parts; most constructors record a
 * failure in IsValid instead of throwing. EMailAlternateView and EMailAttachment build on
 * EMailAttachmentBase and add linked resources, a base URI, a name and a disposition. Their
 * conversions copy each property across and hand the same content stream to the new object's
 * constructor.
 */
using System;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using System.Collections.Generic;
using System.IO;


namespace de.syriRia.Net
{
    #region EMailAddress

    /// <summary>
    /// e-mail address of a sender or recipient
    /// </summary>
    [Serializable]
    public class EMailAddress
    {
        /// <summary>
        /// mIsValid reports whether MailAddress accepted the input. mDisplayNameEncoding is set
        /// only by the three-argument constructor, and it decides which MailAddress constructor the
        /// conversion operator uses.
        /// </summary>
        private bool mIsValid;
        private string mAddress = null;
        private string mDisplayName = null;
        private string mHost = null;
        private string mUser = null;
        private Encoding mDisplayNameEncoding;
        
        #region Property Urls

        public bool IsValid
        {
            get { return mIsValid; }
            private set { mIsValid = value; }
        }

        /// <summary>
        /// email address
        /// </summary>
        public string Address
        {
            get { return mAddress; }
        }

        /// <summary>
        /// Display name
        /// </summary>
        public string DisplayName
        {
            get { return mDisplayName; }
        }

        /// <summary>
        /// SMTP server
        /// </summary>
        public string Host
        {
            get { return mHost; }
        }

        /// <summary>
        /// user's name
        /// </summary>
        public string User
        {
            get { return mUser; }
        }

        #endregion
        #region Constructors and Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="address">Address</param>
        [System.Diagnostics.DebuggerHidden]
        public EMailAddress(string address)
        {
            // Parse errors from MailAddress are swallowed. For a null, empty or rejected address,
            // such as a string without an @ sign, IsValid becomes false and Address, DisplayName,
            // Host and User stay null.
            MailAddress ma = null;
            IsValid = true;
            try
            {
                if (!string.IsNullOrEmpty(address))
                {
                    ma = new MailAddress(address);
                    Copy(ma);
                }
            }
            catch
            {
            }
            if (ma == null)
                IsValid = false;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="address">Address</param>
        /// <param name="displayName">Display name of the recipient</param>
        [System.Diagnostics.DebuggerHidden]
        public EMailAddress(string address, string displayName)
        {
            // As in the one-argument form, except that on failure the given display name is still
            // kept, so a name can be shown even though Address is null.
            MailAddress ma = null;
            IsValid = true;

            try
            {
                if (!string.IsNullOrEmpty(address))
                {
                    ma = new MailAddress(address, displayName);
                    Copy(ma);
                }
            }
            catch
            {
            }

            if (ma == null)
            {
                IsValid = false;
                mDisplayName = displayName;
            }
        }

        public EMailAddress(string address, string displayName, Encoding displayNameEncoding)
        {
            mDisplayNameEncoding = displayNameEncoding;
            // This constructor does not catch errors, so a bad or null address throws from
            // MailAddress.
            Copy(new MailAddress(address, displayName, displayNameEncoding));
            IsValid = true;
        }

        /// <summary>
        /// Copies the parsed parts. MailAddress splits the address at the @ sign, so "user@host"
        /// gives User "user" and Host "host".
        /// </summary>
        private void Copy(MailAddress ma)
        {
            mAddress = ma.Address;
            mDisplayName = ma.DisplayName;
            mHost = ma.Host;
            mUser = ma.User;
        }
        #endregion

        /// <summary>
        /// A null input gives null, and the stored display-name encoding is used only when one was
        /// given. The address must be set, which means IsValid is true, because MailAddress rejects
        /// a null address.
        /// </summary>
        public static implicit operator MailAddress(EMailAddress addr)
        {
            if (addr == null)
            { 
                return null; 
            }

            if (addr.mDisplayNameEncoding != null)
            {
                return new MailAddress(addr.mAddress, addr.mDisplayName, addr.mDisplayNameEncoding);
            }
            return new MailAddress(addr.mAddress, addr.mDisplayName);
        }

        /// <summary>
        /// Only the bare address is passed on, so the display name of the MailAddress is not
        /// carried over.
        /// </summary>
        public static implicit operator EMailAddress(MailAddress mailAddr)
        {
            if (mailAddr == null)
            {
                return null;
            }

            return new EMailAddress(mailAddr.Address);
        }
    }

    #endregion

    #region EMailAlternateView

    [Serializable]
    public class EMailAlternateView : EMailAttachmentBase
    {        
        private Uri mBaseUri;
        private List<EMailLinkedResource> mLinkedResources;

        public EMailAlternateView(Stream contentStream)
            : base(contentStream)
        {
        }

        public EMailAlternateView(string fileName)
            : base(fileName)
        {
        }

        public EMailAlternateView(Stream contentStream, EMailContentType contentType)
            : base(contentStream, contentType)
        {
        }

        public EMailAlternateView(Stream contentStream, string mediaType)
            : base(contentStream, mediaType)
        {
        }

        public EMailAlternateView(string fileName, EMailContentType contentType)
            : base(fileName, contentType)
        {
        }

        public EMailAlternateView(string fileName, string mediaType)
            : base(fileName, mediaType)
        {
        }


        public Uri BaseUri
        {
            set
            {
                mBaseUri = value;
            }
           
            get
            {
                return mBaseUri;
            }
        }

        /// <summary>
        /// The list is created on first access, so callers never see null.
        /// </summary>
        public List<EMailLinkedResource> LinkedResources
        {
            get
            {
                if (mLinkedResources == null)
                    mLinkedResources = new List<EMailLinkedResource>();
                return mLinkedResources;
            }
        }

        /// <summary>
        /// Copies each property and linked resource into a new System.Net.Mail view built on the
        /// same content stream object.
        /// </summary>
        public static implicit operator AlternateView(EMailAlternateView av)
        {
            AlternateView mrAv = new AlternateView(av.ContentStream);
            mrAv.BaseUri = av.BaseUri;
            mrAv.ContentId = av.ContentId;
            mrAv.ContentType = av.ContentType;
            mrAv.TransferEncoding = av.TransferEncoding;
            foreach (EMailLinkedResource l in av.LinkedResources)
            {
                mrAv.LinkedResources.Add(l);
            }
            return mrAv;
        }

        /// <summary>
        /// The reverse conversion copies the same properties, plus each linked resource, from the
        /// library view.
        /// </summary>
        public static implicit operator EMailAlternateView(AlternateView av)
        {
            EMailAlternateView mrAv = new EMailAlternateView(av.ContentStream);
            mrAv.BaseUri = av.BaseUri;
            mrAv.ContentId = av.ContentId;
            mrAv.ContentType = av.ContentType;
            mrAv.TransferEncoding = av.TransferEncoding;
            foreach (LinkedResource l in av.LinkedResources)
            {
                mrAv.LinkedResources.Add(l);
            }
            return mrAv;
        }
    }

    #endregion
    #region EMailAttachment

    /// <summary>
    /// Summary of Attachment.
    /// </summary>
    [Serializable]
    public class EMailAttachment : EMailAttachmentBase
    {
        public EMailAttachment(Stream contentStream)
            : base(contentStream)
        {
        }

        /// <summary>
        /// The name comes from the last path segment, for example "C:\docs\a.pdf" gives "a.pdf",
        /// and the content type is derived from the file name.
        /// </summary>
        public EMailAttachment(string fileName)
            : base(fileName)
        {
            Name = Path.GetFileName(fileName);
            ContentType = EMailContentType.CreateFromFilename(fileName);
        }

        public EMailAttachment(Stream contentStream, EMailContentType contentType)
            : base(contentStream, contentType)
        {
        }

        public EMailAttachment(byte[] contentBytes, EMailContentType contentType)
            : base(contentBytes, contentType)
        {
        }

        /// <summary>
        /// Unlike the previous overload, the content type here comes from the caller; only the name
        /// is taken from the path.
        /// </summary>
        public EMailAttachment(string fileName, EMailContentType contentType)
            : base(fileName, contentType)
        {
            Name = Path.GetFileName(fileName);
        }

        public EMailAttachment(Stream contentStream, string mediaType)
            : base(contentStream, mediaType)
        {
        }

        public EMailAttachment(byte[] contentBytes, string mediaType)
            : base(contentBytes, mediaType)
        {
        }

        /// <summary>
        /// This overload does not set Name.
        /// </summary>
        public EMailAttachment(string fileName, string mediaType)
            : base(fileName, mediaType)
        {
            
        }

        private string mDesignation;
        private string mName;
        private Encoding mNameEncoding;
        private EMailContentDisposition mContentDisposition = null;

        public string Designation
        {
            get { return mDesignation; }
            set { mDesignation = value; }
        }

        /// <summary>
        /// The setter also writes the name into ContentType, so ContentType must already be set
        /// before Name is assigned, as the parser does when it builds attachments.
        /// </summary>
        public string Name
        {
            get { return mName; }
            set
            {
                mName = value;
                ContentType.Name = value;
            }
        }

        public Encoding NameEncoding
        {
            get { return mNameEncoding; }
            set
            {
                mNameEncoding = value;
            }
        }

        /// <summary>
        /// Created empty on first access, so FileName and the other members can be read without a
        /// null check.
        /// </summary>
        public EMailContentDisposition ContentDisposition
        {
            get
            {
                if (mContentDisposition == null)
                    mContentDisposition = new EMailContentDisposition();
                return mContentDisposition;
            }
            set
            {
                mContentDisposition = value;
            }
        }

        /// <summary>
        /// The library attachment's stream, content type and disposition are passed to the wrapper.
        /// ContentType is set through the constructor before Name, which writes into it.
        /// </summary>
        public static implicit operator EMailAttachment(Attachment att)
        {
            EMailAttachment em = new EMailAttachment(att.ContentStream, att.ContentType);
            em.Name = att.Name;
            em.NameEncoding = att.NameEncoding;
            em.ContentDisposition = att.ContentDisposition;
            em.TransferEncoding = att.TransferEncoding;
            return em;
        }

        /// <summary>
        /// The library attachment's ContentDisposition can only be read, not replaced, so each
        /// value is copied onto it one by one.
        /// </summary>
        public static implicit operator Attachment(EMailAttachment eAtt)
        {
            Attachment att = new Attachment(eAtt.ContentStream, eAtt.ContentType);
            att.ContentDisposition.CreationDate = eAtt.ContentDisposition.CreationDate;
            att.ContentDisposition.DispositionType = eAtt.ContentDisposition.DispositionType;
            att.ContentDisposition.FileName = eAtt.ContentDisposition.FileName;
            att.ContentDisposition.Inline = eAtt.ContentDisposition.Inline;
            att.ContentDisposition.ModificationDate = eAtt.ContentDisposition.ModificationDate;
            att.ContentDisposition.ReadDate = eAtt.ContentDisposition.ReadDate;
            att.ContentDisposition.Size = eAtt.ContentDisposition.Size;

            // Parameters are copied after the individual properties; a key already set above is
            // overwritten.
            foreach (string key in eAtt.ContentDisposition.Parameters.Keys)
            {
                att.ContentDisposition.Parameters[key] = eAtt.ContentDisposition.Parameters[key];
            }
            att.NameEncoding = eAtt.NameEncoding;
            att.Name = eAtt.Name;
            att.TransferEncoding = eAtt.TransferEncoding;
            return att;
        }
    }

    #endregion
}
