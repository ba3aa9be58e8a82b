using System;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
   /// <summary>
   /// Indicates which image effect settings to acquire with the image.
   /// </summary>
   [ComVisible(true)]
   [Guid("0165216D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainImageEffectsFlags
   {
      /// <summary>
      /// No Image effects are applied.
      /// </summary>
      None = 0x0000,
      /// <summary>
      /// Negotiate the brightness capability.
      /// </summary>
      NegotiateBrightness = 0x0010,
      /// <summary>
      /// Negotiate the contrast capability.
      /// </summary>
      NegotiateContrast = 0x0020,
      /// <summary>
      /// Negotiate the highlight capability.
      /// </summary>
      NegotiateHighlight = 0x0040,
   }
}
