using System;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
   /// <summary>
   /// Specifies the orientation.
   /// </summary>
   /// <remarks>
   /// Indicates rotation of the measurement system relative to the document.
   /// </remarks>
   [ComVisible(true)]
   [Guid("0165215F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainPaperOrientation
   {
      /// <summary>
      /// Document is oriented with top edge at top and left edge at left.
      /// </summary>
      Portrait = 0x00,
      /// <summary>
      /// Alias for Portrait.
      /// </summary>
      Rotate0 = 0x00,  // or Portrait
      /// <summary>
      /// Document is rotated 90 degrees clockwise. Device is rotating, so image acquired 
      /// will also be 90 degrees clockwise from the original.
      /// </summary>
      Rotate90 = 0x01,
      /// <summary>
      /// Document is rotated 180 degrees clockwise. Device is rotating, so image acquired 
      /// will also be 180 degrees clockwise from the original.
      /// </summary>
      Rotate180 = 0x02,
      /// <summary>
      /// Document is rotated 270 degrees clockwise. Device is rotating, so image acquired 
      /// will also be 270 degrees clockwise from the original.
      /// </summary>
      Rotate270 = 0x03,
      /// <summary>
      /// Alias for Rotate270.
      /// </summary>
      Landscape = 0x03,  // or Rotate270
   }
}
