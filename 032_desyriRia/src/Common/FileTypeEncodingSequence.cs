#region

using System.Collections.Generic;
using System.Xml.Serialization;

#endregion

namespace de.syriRia.Common
{
    /// <summary>
    /// Repr‰sentiert ein Kodierungsmodell.
    /// </summary>
    /// <remarks>
    /// Wobei das Kodierungsmodell aus einer Liste von Abbildungsregeln besteht.
    /// </remarks>
    public sealed class FileTypeEncodingSequence
    {
        /// <summary>
        /// Gibt die Liste der Abbildungsregeln an.
        /// </summary>
        public List<FileTypeEncoding> Encodings { get { return mEcodings; } }

        private List<FileTypeEncoding> mEcodings = new List<FileTypeEncoding>();

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="FileTypeEncodingSequence"/>.
        /// </summary>
        public FileTypeEncodingSequence(params FileTypeEncoding[] encodings)
        {
            // A null array from an explicit null argument makes AddRange throw.
            Encodings.AddRange(encodings);
        }
    }
}
