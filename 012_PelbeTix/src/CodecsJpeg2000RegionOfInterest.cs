/*
 * Declares two COM-visible JPEG 2000 region-of-interest choices, numbered 0 and 1.
 */
using Leadtools;

namespace PelbeTix
{
   [System.Runtime.InteropServices.GuidAttribute("01652032-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      public enum CodecsJpeg2000RegionOfInterest
      {
         UseLeadRegion  = 0,
         UseOptionRectangle = 1
      }
}
