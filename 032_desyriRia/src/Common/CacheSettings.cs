#region

using System;

#endregion

namespace de.syriRia.Common
{
    /// <summary>
    /// Stellt grundlegende Einstellungen f¸r einen Cache bereit.
    /// </summary>
    [Serializable]
    public class CacheSettings
    {
        #region Properties

        /// <summary>
        /// Gibt den Pfad an, in dem Daten zwischengespeichert werden sollen.
        /// </summary>
        /// <remarks>
        /// Wenn eine lokaler Pfad angegeben wird, dann wird das Wurzelverzeichnis der Anwendung vorangestellt.
        /// F¸r absolute Pfade wird diese Zusammensetzung nicht vorgenommen.
        /// </remarks>
        public string Path
        {
            get { return mPath; }
            set { mPath = value; }
        }

        private string mPath;

        /// <summary>
        /// Gibt die Datentypen an, die zwischengespeichert werden k‰nnen.
        /// </summary>
        public string[] CacheTypes
        {
            get { return mCacheTypes; }
            set { mCacheTypes = value; }
        }

        private string[] mCacheTypes;
        #endregion

        #region Location

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="CacheSettings"/>.
        /// </summary>
        public CacheSettings()
        {
            // The default is the application's "Cache" folder, taken from Utility.GetFolderPath.
            Path = Utility.GetFolderPath("Cache", false, true);
            // An empty array means no data type is cached; entries are parsed as DataTypeConstants
            // names without regard to case.
            CacheTypes = new string[0];
        }
        #endregion
    }
}
