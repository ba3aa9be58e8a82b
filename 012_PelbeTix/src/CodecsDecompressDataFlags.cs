/*
 * Declares COM-visible bit flags for data decompression; Complete is Start plus End, 0x1 + 0x2 =
 * 0x3, with both bits set.
 */
using Leadtools;

namespace PelbeTix
{
   [System.Runtime.InteropServices.GuidAttribute("01652022-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      public enum CodecsDecompressDataFlags
      {
         None = 0x0,
         Start = 0x1,
         End = 0x2,
         Complete = (Start + End)
      }
}
