using System;
using System.Net.Mime;
using System.Collections.Specialized;

namespace de.syriRia.Net
{
    /// <summary>
    /// Klasse für einen EMail-Content
    /// </summary>
    [Serializable]
    public class EMailContentType
    {
        private string mBoundary;
        private string mCharSet;
        private string mMediaType;
        private string mName;
        private StringDictionary mParameters;
        #region Properties

        /// <summary>
        /// Boundary-Parameter (Trennzeichenfolge bei multipart)
        /// </summary>
        public string Boundary
        {
            get { return mBoundary; }
            set { mBoundary = value; }
        }
        /// <summary>
        /// Zeichensatz zum (De-)Codieren.
        /// </summary>
        public string CharSet
        {
            get { return mCharSet; }
            set { mCharSet = value; }
        }
        /// <summary>
        /// Darstellung des Bitstreams in MIME-Typen
        /// </summary>
        public string MediaType
        {
            get { return mMediaType; }
            set { mMediaType = value; }
        }
        /// <summary>
        /// Name das Bitstreams (File, Resource, ...)
        /// </summary>
        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }
        /// <summary>
        /// zusätzliche Parameter als Namensliste
        /// </summary>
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
        /// Darstellung des Bitstreams in MIME (Hauptebene)
        /// </summary>
        public string MediaMainType
        {
            get
            {
                // MediaType must not be null. Split always returns at least one element, so
                // "text/html" gives "text", and "text" alone gives "text".
                string[] media = MediaType.Split('/');
                if (media.Length > 0)
                    return media[0];
                return "";
            }
        }
        /// <summary>
        /// Darstellung des Bitstreams in MIME (Untergeordnet)
        /// </summary>
        public string MediaSubType
        {
            get
            {
                // "text/html" gives "html". A media type without '/' gives "".
                string[] media = MediaType.Split('/');
                if (media.Length > 1)
                    return media[1];
                return "";
            }
        }

        #endregion

        public EMailContentType()
        {
        }
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="contentType">Typdeklaration</param>
        public EMailContentType(string contentType) : this(new ContentType(contentType))
        {
        }

        private EMailContentType(ContentType ct)
        {
            this.Boundary = ct.Boundary;
            this.CharSet = ct.CharSet;
            this.MediaType = ct.MediaType;
            this.Name = ct.Name;
            foreach (string key in ct.Parameters.Keys)
            {
                this.Parameters.Add(key, ct.Parameters[key]);
            }
        }
        /// <summary>
        /// Ermittelt anhand einer Dateiendung (Extension) den passenden Eintrag in der Registry (HKEY_CLASSES_ROOT\.ext).
        /// Bei einem Misserfolg wird der ContentType application/octet-stream zurückgegeben
        /// </summary>
        /// <param name="filename">Der Pfad zur Datei muss ebenfalls angegeben werden, ein relativer Pfad ist jedoch ausreichend.</param>
        /// <returns>gelieferter ContentType oder null wenn ermitteln nicht möglich</returns>
        public static EMailContentType CreateFromFilename(string filename)
        {
            // Path.GetExtension keeps the leading dot, for example ".pdf". This matches the key
            // names under HKEY_CLASSES_ROOT.
            string ext = System.IO.Path.GetExtension(filename);
            if (ext == null)
                return null;
            Microsoft.Win32.RegistryKey keyRoot = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(ext);
            // An extension without a registry key gives null. A key that has no "Content Type"
            // value gives application/octet-stream.
            if (keyRoot == null)
                return null;
            object contentType = keyRoot.GetValue("Content Type");
            if (contentType == null)
                return new EMailContentType("application/octet-stream");
            return new EMailContentType(contentType as string);
        }

        /// <summary>
        /// Implizite Umwandlung in .NET Typenschreibweise
        /// </summary>
        /// <param name="ct"></param>
        /// <returns></returns>
        public static implicit operator ContentType(EMailContentType ct)
        {
            // A new ContentType is built field by field, so the result shares no state with this
            // object.
            ContentType _ct = new ContentType();
            _ct.Boundary = ct.Boundary;
            _ct.CharSet = ct.CharSet;
            _ct.MediaType = ct.MediaType;
            _ct.Name = ct.Name;
            foreach (string key in ct.Parameters.Keys)
            {
                _ct.Parameters[key] = ct.Parameters[key];
            }
            return _ct;
        }

        /// <summary>
        /// Implizite Umwandlung in .NET Typenschreibweise
        /// </summary>
        /// <param name="ct"></param>
        /// <returns></returns>
        public static implicit operator EMailContentType(ContentType ct)
        {
            return new EMailContentType(ct);
        }
    }
}
