#region

using System.Text;
using System.Xml.Serialization;

#endregion

namespace de.syriRia.Common
{
    /// <summary>
    /// Repr‰sentiert die Abbildungsregel.
    /// </summary>
    /// <remarks>
    /// Die Abbildungsregel sagt aus, dass die in Code vorgegebenen Auspr‰gungen im Dekodierten bei
    /// dem Offset im Kodierten entsprechen sollen.
    /// Wenn die Kodierungsmethode Binary ausgew‰hlt ist, dann wird ein Hex-kodierter Datensatz unterstellt.
    /// </remarks>
    public sealed class FileTypeEncoding
    {
        private int mOffset;
        private string mCode;
        private string mType;
        private byte[] mBytes;

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="FileTypeEncoding"/>.
        /// </summary>
        public FileTypeEncoding()
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="FileTypeEncoding"/>.
        /// </summary>
        public FileTypeEncoding(int offset, string type, string code)
        {
            Offset = offset;
            Type = type;
            Code = code;
        }

        /// <summary>
        /// Die Bytefolge aus der Hexadezimaldarstellung ermittelt (nur intern)
        /// </summary>
        [XmlIgnore]
        public byte[] Bytes
        {
            get { return mBytes; }
            set { mBytes = value; }
        }

        /// <summary>
        /// Gibt den Offset im Kodierten an.
        /// </summary>
        [XmlAttribute]
        public int Offset
        {
            get { return mOffset; }
            set { mOffset = value; }
        }

        /// <summary>
        /// Gibt die Kodierungsmethode an.
        /// </summary>
        [XmlAttribute]
        public string Type
        {
            get { return mType; }
            set { mType = value; }
        }

        /// <summary>
        /// Gibt die vorgegebenen Auspr‰gungen an.
        /// </summary>
        [XmlAttribute]
        public string Code
        {
            get { return mCode; }
            set { mCode = value; }
        }

        /// <summary>
        /// Berechnet das hexadezimale Halb-Byte.
        /// </summary>
        private int HexCode(int b)
        {
            if (b >= '0' && b <= '9')
                return b - '0';
            if (b >= 'A' && b <= 'F')
                return 10 + b - 'A';
            if (b >= 'a' && b <= 'f')
                return 10 + b - 'a';
            return -1;
        }

        /// <summary>
        /// Berechnet die Hex- bzw. Ascii-Codierung.
        /// </summary>
        public void ComputeBytes()
        {
            if (Bytes == null)
            {
                var ascii = new ASCIIEncoding();
                // Compared case-sensitively; any other type, including "ASCII", is treated as hex.
                if (Type == "ascii")
                {
                    Bytes = ascii.GetBytes(Code);
                }
                else
                {
                    var t = ascii.GetBytes(Code);
                    // An odd number of hex digits drops the last digit, for example "ABC" gives
                    // one byte, 0xAB.
                    Bytes = new byte[t.Length / 2];

                    for (int i = 0; i < (Code.Length / 2); i++)
                    {
                        // Invalid digits give -1 from HexCode and produce wrong bytes without an
                        // error. Example: "4F" gives 4*16+15 = 0x4F.
                        Bytes[i] = (byte)((HexCode(t[2 * i + 0]) * 16) + HexCode(t[2 * i + 1]));
                    }
                }
            }
        }
    }
}
