/*
 * Flags for the freehand wave command; Period and Color both equal 0, the state where Frequency,
 * Repeat and NoChange are all clear.
 */
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
   [GuidAttribute("016520D1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   public enum FreeHandWaveCommandFlags : int
   {
      Period = 0,
      Color = 0,

      Repeat = 0x1,
      NoChange = 0x2,

      Frequency = 0x10
   }
}
