using System;
using System.Text;

namespace de.syriRia.Net
{
    /// <summary>
    /// Base64 Encoder/Decoder
    /// </summary>
    public static class Base64Utility
    {
        /// <summary>
        /// Base64 Encoding von string .
        /// </summary>
        /// <param name="str">zu encodierender string</param>
        /// <returns>Den mit Base64 encodierten string</returns>
        public static string Encode(string str)
        {
            // Encoding.Default is the system ANSI code page, so Encode and Decode must run with
            // the same code page or non-ASCII characters come back changed.
            return Convert.ToBase64String(Encoding.Default.GetBytes(str));
        }

        /// <summary>
        /// Base64 Decoding von string .
        /// </summary>
        /// <param name="str">zu Decodierender string</param>
        /// <returns>Den decodierten string</returns>
        public static string Decode(string str)
        {
            // Invalid Base64 throws FormatException, and null throws ArgumentNullException.
            // Decoding uses the same code page as Encode.
            return Encoding.Default.GetString(Convert.FromBase64String(str));
        }
    }
}
