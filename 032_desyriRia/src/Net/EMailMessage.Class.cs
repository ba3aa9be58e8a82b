using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Mail;
using System.Collections.Specialized;

namespace de.syriRia.Net
{
    /// <summary>
    /// Email Message (DotNet mailMessage - Nachbau)
    /// </summary>
    [Serializable]
    public class EMailMessage : IDisposable
    {
        private List<EMailAlternateView> mAlternateViews;
        private List<EMailAttachment> mAttachments;
        private List<EMailAddress> mBcc;
        private string mBody;
        private System.Text.Encoding mBodyEncoding;
        private List<EMailAddress> mCC;
        private DeliveryNotificationOptions mDeliveryNotificationOptions;
        private EMailAddress mFrom;
        private NameValueCollection mHeaders;
        private bool mIsBodyHtml;
        private MailPriority mPriority;
        private EMailAddress mReplyTo;
        private EMailAddress mSender;
        private string mSubject;
        private System.Text.Encoding mSubjectEncoding;
        private List<EMailAddress> mTo;

        #region Properties

        /// <summary>
        /// alternative Ansichten der Nachricht
        /// </summary>
        public List<EMailAlternateView> AlternateViews
        {
            get
            {
                if (mAlternateViews == null)
                    mAlternateViews = new List<EMailAlternateView>();
                return mAlternateViews;
            }
        }
        /// <summary>
        /// der Email verlinkte Anhänge (Files, Ressourcen, ...)
        /// </summary>
        public List<EMailAttachment> Attachments
        {
            get
            {
                if (mAttachments == null)
                    mAttachments = new List<EMailAttachment>();
                return mAttachments;
            }
        }
        /// <summary>
        /// Bcc (Blindcopy-, Ausblendungs-) Empfänger der Email
        /// </summary>
        public List<EMailAddress> Bcc
        {
            get
            {
                if (mBcc == null)
                    mBcc = new List<EMailAddress>();
                return mBcc;
            }
        }
        /// <summary>
        /// Text des Body (Inhalt der Email). detaillierter Aufbau des EmailBodies in attributes
        /// </summary>
        public string Body
        {
            get { return mBody; }
            set { mBody = value; }
        }
        /// <summary>
        /// Encoding des Body
        /// </summary>
        public System.Text.Encoding BodyEncoding
        {
            get { return mBodyEncoding; }
            set { mBodyEncoding = value; }
        }
        /// <summary>
        /// Cc (Copy-, Weitere-) Empfänger der Email
        /// </summary>
        public List<EMailAddress> CC
        {
            get
            {
                if (mCC == null)
                    mCC = new List<EMailAddress>();
                return mCC;
            }
        }
        /// <summary>
        /// Vorkehrung zur Emailrückmeldung ob die Nachricht beim Empfänger ankommt
        /// </summary>
        public DeliveryNotificationOptions DeliveryNotificationOptions
        {
            get { return mDeliveryNotificationOptions; }
            set { mDeliveryNotificationOptions = value; }
        }
        /// <summary>
        /// Von-Empfänger der Email
        /// </summary>
        public EMailAddress From
        {
            get { return mFrom; }
            set { mFrom = value; }
        }
        /// <summary>
        /// zus. nicht standardisierte Header
        /// </summary>
        public System.Collections.Specialized.NameValueCollection Headers
        {
            get
            {
                if (mHeaders == null)
                    mHeaders = new System.Collections.Specialized.NameValueCollection();
                return mHeaders;
            }
        }
        /// <summary>
        /// Gibt an,ob eine Email in HTML formuliert ist
        /// </summary>
        public bool IsBodyHtml
        {
            get { return mIsBodyHtml; }
            set { mIsBodyHtml = value; }
        }
        /// <summary>
        /// Prioritätskennzeichnung, bspw. in Outlook auf X-Priority-Ebene
        /// </summary>
        public MailPriority Priority
        {
            get { return mPriority; }
            set { mPriority = value; }
        }
        /// <summary>
        /// Antwortempfänger der Email
        /// </summary>
        public EMailAddress ReplyTo
        {
            get { return mReplyTo; }
            set { mReplyTo = value; }
        }
        /// <summary>
        /// Absendung-Empfänger (im SMTP) der Email
        /// </summary>
        public EMailAddress Sender
        {
            get { return mSender; }
            set { mSender = value; }
        }
        /// <summary>
        /// Kopf (Betreff-)Zeile der Email
        /// </summary>
        public string Subject
        {
            get { return mSubject; }
            set { mSubject = value; }
        }
        /// <summary>
        /// Encoding des Betreffs der Email Subjekt 
        /// </summary>
        public System.Text.Encoding SubjectEncoding
        {
            get { return mSubjectEncoding; }
            set { mSubjectEncoding = value; }
        }
        /// <summary>
        /// An-Empfänger der Email
        /// </summary>
        public List<EMailAddress> To
        {
            get
            {
                if (mTo == null)
                    mTo = new List<EMailAddress>();
                return mTo;
            }
        }

        #endregion

        /// <summary>
        /// C'tor
        /// </summary>
        public EMailMessage()
        {

        }

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="from">Von-Empfänger der Email</param>
        /// <param name="to">An-Empfänger der Email</param>
        public EMailMessage(EMailAddress from, EMailAddress to)
        {
            this.From = from;
            this.To.Add(to);
        }
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="from">Von-Empfänger der Email</param>
        /// <param name="to">An-Empfänger der Email</param>
        public EMailMessage(string from, string to): this(from, to, null, null)
        {
            
        }
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="from">Von-Empfänger der Email</param>
        /// <param name="to">An-Empfänger der Email</param>
        /// <param name="subject">Betreff der Email</param>
        /// <param name="body">Nachricht der Email</param>
        public EMailMessage(string from, string to, string subject, string body)
        {
            this.From = new EMailAddress(from);
            this.To.Add(new EMailAddress(to));
            this.Subject = subject;
            this.Body = body;
        }

        /// <summary>
        /// Imlizite Umwandlung in .NET Typenschreibweise
        /// </summary>
        /// <param name="eMsg"></param>
        /// <returns></returns>
        public static implicit operator MailMessage(EMailMessage eMsg)
        {
            MailMessage msg = new MailMessage();
            foreach (EMailAttachment a in eMsg.Attachments)
            {
                // Each attachment goes through the implicit conversion to
                // System.Net.Mail.Attachment. This creates a new stream over the stored bytes.
                msg.Attachments.Add(a);
            }
            foreach (EMailAlternateView av in eMsg.AlternateViews)
            {
                // Converted like the attachments, linked resources included.
                msg.AlternateViews.Add(av);
            }
            foreach (EMailAddress ea in eMsg.CC)
            {
                System.Net.Mail.MailAddress ma = (System.Net.Mail.MailAddress)ea;
                msg.CC.Add(ma);
            }
            foreach (EMailAddress ea in eMsg.Bcc)
            {
                System.Net.Mail.MailAddress ma = (System.Net.Mail.MailAddress)ea;
                msg.Bcc.Add(ma);
            }
            msg.Body = eMsg.Body;
            msg.BodyEncoding = eMsg.BodyEncoding;
            msg.DeliveryNotificationOptions = eMsg.DeliveryNotificationOptions;
            msg.From = (System.Net.Mail.MailAddress)eMsg.From;
            // NameValueCollection.Add(collection) appends values. Keys that already exist in the
            // target receive additional values and are not replaced.
            msg.Headers.Add(eMsg.Headers);
            msg.IsBodyHtml = eMsg.IsBodyHtml;
            msg.Priority = eMsg.Priority;
            msg.ReplyTo = (System.Net.Mail.MailAddress)eMsg.ReplyTo;
            msg.Sender = (System.Net.Mail.MailAddress)eMsg.Sender;
            msg.Subject = eMsg.Subject;
            msg.SubjectEncoding = eMsg.SubjectEncoding;
            foreach (EMailAddress ea in eMsg.To)
            {
                System.Net.Mail.MailAddress ma = (System.Net.Mail.MailAddress)ea;
                msg.To.Add(ma);
            }
            return msg;
        }

        /// <summary>
        /// Imlizite Umwandlung in .NET Typenschreibweise
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static implicit operator EMailMessage(MailMessage msg)
        {
            EMailMessage eMsg = new EMailMessage();
            foreach (Attachment a in msg.Attachments)
            {
                // Each attachment is converted implicitly, which copies its content into a byte
                // array.
                eMsg.Attachments.Add(a);
            }
            foreach (AlternateView av in msg.AlternateViews)
            {
                eMsg.AlternateViews.Add(av);
            }
            foreach (System.Net.Mail.MailAddress ma in msg.CC)
            {
                eMsg.CC.Add((EMailAddress)ma);
            }
            foreach (System.Net.Mail.MailAddress ma in msg.Bcc)
            {
                eMsg.Bcc.Add((EMailAddress)ma);
            }
            eMsg.Body = msg.Body;
            eMsg.BodyEncoding = msg.BodyEncoding;
            eMsg.DeliveryNotificationOptions = msg.DeliveryNotificationOptions;
            eMsg.From = (EMailAddress)msg.From;
            eMsg.Headers.Add(msg.Headers);
            eMsg.IsBodyHtml = msg.IsBodyHtml;
            eMsg.Priority = msg.Priority;
            eMsg.ReplyTo = (EMailAddress)msg.ReplyTo;
            eMsg.Sender = (EMailAddress)msg.Sender;
            eMsg.Subject = msg.Subject;
            eMsg.SubjectEncoding = msg.SubjectEncoding;
            foreach (System.Net.Mail.MailAddress ma in msg.To)
            {
                eMsg.To.Add((EMailAddress)ma);
            }
            return eMsg;
        }

        #region IDisposable Members

        /// <summary>
        /// Only finalization is suppressed. Attachments hold plain byte arrays, so there is nothing
        /// further to release here.
        /// </summary>
        public virtual void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
