/*
 * Gives the cylinder command's two COM-visible orientations as ints: Horizontal is 0, Vertical is
 * 1.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
   [Guid("016520CC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   public enum CylinderCommandType : int
   {
      Horizontal = 0,
      Vertical = 1,
   }
}
