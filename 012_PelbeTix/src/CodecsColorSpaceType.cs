/*
 * Declares a COM-visible enum of four color space choices, explicitly numbered 0 through 3.
 */
using Leadtools;

namespace PelbeTix
{
   [System.Runtime.InteropServices.GuidAttribute("01652030-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      public enum CodecsColorSpaceType
      {
         Bgr = 0,
         Yuv = 1,
         Cmyk = 2,
         CieLab = 3
      }
}
