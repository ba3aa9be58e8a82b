/*
 * Declares COM-visible JPEG 2000 compression control choices; only Lossless is numbered, so Ratio,
 * TargetSize and QualityFactor take 1, 2 and 3.
 */
using Leadtools;

namespace PelbeTix
{
   [System.Runtime.InteropServices.GuidAttribute("01652034-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      public enum CodecsJpeg2000CompressionControl
      {
	      Lossless = 0,
	      Ratio,
	      TargetSize,
	      QualityFactor
      }
}
