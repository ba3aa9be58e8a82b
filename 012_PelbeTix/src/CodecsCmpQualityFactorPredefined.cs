/*
 * Declares COM-visible preset quality choices where only Custom is numbered, so the rest count up
 * from -10: MaximumCompression is -9 and PerfectQuality1 is -1.
 */
using Leadtools;

namespace PelbeTix
{
   [System.Runtime.InteropServices.GuidAttribute("01652035-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      public enum CodecsCmpQualityFactorPredefined
      {
	      Custom = -10,
	      MaximumCompression,
	      MaximumQuality,
	      LessTiling,
	      Sharp,
	      QualityAndSize,
	      Quality,
	      SuperQuality,
	      PerfectQuality2,
	      PerfectQuality1
      }
}
