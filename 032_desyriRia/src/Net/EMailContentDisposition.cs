using System;
using SysContentDisposition = System.Net.Mime.ContentDisposition;
using System.Collections.Specialized;

namespace de.syriRia.Net
{
    /// <summary>
    /// Klasse für ContentHeaders
    /// </summary>
    [Serializable]
    public class EMailContentDisposition
    {
        private DateTime mCreationDate;
        private String mDispositionType; 
        private String mFileName;
        private Boolean mInline;
        private DateTime mModificationDate;
        private DateTime mReadDate;
        private StringDictionary mParameters;
        private Int64 mSize;

        #region Properties

        /// <summary>
        /// Datum der Entstehung des Bitstreams (File, Resource, ...)
        /// </summary>
        public DateTime CreationDate
        {
            get { return mCreationDate; }
            set { mCreationDate = value; }
        }
        /// <summary>
        ///  Art der Disposition (attachment, inline)
        /// </summary>
        public string DispositionType
        {
            get { return mDispositionType; }
            set { mDispositionType = value; }
        }
        /// <summary>
        /// für Files die im MailServer abgelegt werden zur Ident
        /// </summary>
        public string FileName
        {
            get { return mFileName; }
            set { mFileName = value; }
        }
        /// <summary>
        /// Darstellung in MailEditor/EmailClient als Einbettung in Html
        /// </summary>
        public bool Inline
        {
            get { return mInline; }
            set { mInline = value; }
        }
        /// <summary>
        /// Datum der letzten Änderung des Bitstreams (File, Resource, ...)
        /// </summary>
        public DateTime ModificationDate
        {
            get { return mModificationDate; }
            set { mModificationDate = value; }
        }
        public StringDictionary Parameters
        {
            get
            {
                if (mParameters == null)
                    mParameters = new StringDictionary();
                return mParameters;   
            }
        }
        /// <summary>
        /// Datum des letzten Zugriffs auf den Bitstream (File, Resource, ...)
        /// </summary>
        public DateTime ReadDate
        {
            get { return mReadDate; }
            set { mReadDate = value; }
        }
        /// <summary>
        /// Dateigröße
        /// </summary>
        public Int64 Size
        {
            get { return mSize; }
            set { mSize = value; }
        }

        #endregion

        /// <summary>
        /// C'tor
        /// </summary>
        public EMailContentDisposition() : this(new SysContentDisposition())
        {
            
        }
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="disposition">Disposition</param>
        public EMailContentDisposition(string disposition): this(new SysContentDisposition(disposition))
        {
        }
        /// <summary>
        /// Copies every value out of the System disposition. Afterwards the two objects are
        /// independent.
        /// </summary>
        private EMailContentDisposition(SysContentDisposition cd)
        {
            this.CreationDate = cd.CreationDate;
            this.DispositionType = cd.DispositionType;
            this.FileName = cd.FileName;
            this.Inline = cd.Inline;
            this.ModificationDate = cd.ModificationDate;
            this.ReadDate = cd.ReadDate;
            foreach (string key in cd.Parameters.Keys)
            {
                // StringDictionary stores keys in lower case; its values are already strings.
                this.Parameters.Add(key, cd.Parameters[key]);
            }
            this.Size = cd.Size;
        }

        /// <summary>
        /// Implizite Umwandlung in .NET Typenschreibweise
        /// </summary>
        /// <param name="cd"></param>
        /// <returns></returns>
        public static implicit operator SysContentDisposition(EMailContentDisposition cd)
        {
            SysContentDisposition _cd = new SysContentDisposition();
            // DateTime.MinValue stands for "not set". In that case no date is written to the
            // System disposition.
            if (cd.CreationDate != DateTime.MinValue)
                _cd.CreationDate = cd.CreationDate;
            if (cd.ModificationDate != DateTime.MinValue)
                _cd.ModificationDate = cd.ModificationDate;
            if (cd.ReadDate != DateTime.MinValue)
                _cd.ReadDate = cd.ReadDate;
            _cd.DispositionType = cd.DispositionType;
            _cd.FileName = cd.FileName;
            _cd.Inline = cd.Inline;
            // The parameters are added to the System disposition after the typed properties have
            // been set.
            foreach (string key in cd.Parameters.Keys)
            {
                _cd.Parameters[key] = cd.Parameters[key];
            }
            _cd.Size = cd.Size;
            return _cd;
        }

        /// <summary>
        /// Implizite Umwandlung2 in .NET Typenschreibweise
        /// </summary>
        /// <param name="cd"></param>
        /// <returns></returns>
        public static implicit operator EMailContentDisposition(SysContentDisposition cd)
        {
            // Each conversion creates a new snapshot. Later changes to the System object are not
            // reflected.
            return new EMailContentDisposition(cd);
        }
    }
}
