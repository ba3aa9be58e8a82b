/*
 * Declares a COM-visible enum of quality factor choices with explicit values 0 to 11. Each
 * ModifiedN sits at an even value and its Fast variant one above it.
 */
using Leadtools;

namespace PelbeTix
{
   [System.Runtime.InteropServices.GuidAttribute("01652031-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      public enum CodecsAbcQualityFactor
      {
         Lossless = 0,
         VirtualLossless = 1,
         RemoveBorder = 2,
         Enhance = 3,
         Modified1 = 4,
         Modified1Fast = 5,
         Modified2 = 6,
         Modified2Fast = 7,
         Modified3 = 8,
         Modified3Fast = 9,
         LosslessFast = 10,
         LossyFast = 11
      }
}
