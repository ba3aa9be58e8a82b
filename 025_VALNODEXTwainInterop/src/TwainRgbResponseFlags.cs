using System;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
   /// <summary>
   /// Specifies how the RGBResponse values are used.
   /// </summary>
   [ComVisible(true)]
   [Guid("0165216A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainRgbResponseFlags
   {
      /// <summary>
      /// Don't send RGB response before a single (or two-sided) acquisition.
      /// </summary>
      None = 0x0000,
      /// <summary>
      /// Get the current RGB response values from side one and then transfer images.
      /// </summary>
      TwainRgbResponseSet = 0x0001,
      /// <summary>
      /// Set Side 1 RGB response values and the get the current Side 2 RGB response values and then transfer images.
      /// </summary>
      TwainRgbResponseReset = 0x0002,
   }
}
