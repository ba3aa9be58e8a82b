/*
 * Bit flags for the functional light command, grouped by value range: inner and outer shapes in
 * the low nibble, Unidirection and Circles, Addition and Multiply, then three function kinds from
 * 0x1000 upward.
 */
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
   [GuidAttribute("016520D4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   public enum FunctionalLightCommandFlags : int
   {
      None = 0,
      LinearInner = 0x1,
      LinearOuter = 0x2,

      QuadraticInner = 0x4,
      QuadraticOuter = 0x8,


      Unidirection = 0x10,
      Circles = 0x20,


      Addition = 0x40,
      Multiply = 0x80,



      LinearQuadratic = 0x1000,
      Trigonometry = 0x2000,
      Freehand = 0x4000
   }
}
