/*
 * Declares COM-visible values for the photo interpolation setting; the explicit numbers skip 3, 4
 * and 7, so the range 0 to 8 has gaps.
 */
using Leadtools;

namespace PelbeTix
{
   [System.Runtime.InteropServices.GuidAttribute("01652025-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      public enum CodecsPhotoInterpolation
      {
	      WhiteIsZero          = 0,
	      BlackIsZero,
	      NoColorMap,
	      Cmyk                 = 5,       // this is for tiff only
	      YcbCr                = 6,
	      CieLab               = 8,
      }
}
