using System;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
   /// <summary>
   /// Specifies the twain image pixel flavor.
   /// </summary>
   /// <remarks>
   /// This specifies the pixel flavor of the image.
   /// </remarks>
   [ComVisible(true)]
   [Guid("0165216F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainImagePixelFlavor
   {
      /// <summary>
      /// The data consists of min sample value. Applications that manipulate raw image data will usually not use this value.
      /// </summary>
        Chocolate = 0,
      /// <summary>
      /// The data consists of max sample value. Applications that manipulate raw image data will usually not use this value.
      /// </summary>
        Vanilla,
   }
}
