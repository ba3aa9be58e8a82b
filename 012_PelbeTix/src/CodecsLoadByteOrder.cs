/*
 * Declares COM-visible byte order choices numbered 0 to 6 in sequence, not as bits, so Bgr|Gray
 * gives 3, which is RgbOrGray.
 */
using Leadtools;

namespace PelbeTix
{
   [System.Runtime.InteropServices.GuidAttribute("0165202D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      public enum CodecsLoadByteOrder
      {
         Rgb,
         Bgr,
         Gray,
         RgbOrGray,
         BgrOrGray,
         Romm,
         BgrOrGrayOrRomm
      }
}
