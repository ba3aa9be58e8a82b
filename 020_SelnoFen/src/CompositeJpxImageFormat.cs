using System;
using System.Runtime.InteropServices;

namespace SelnoFen
{
   /// <summary>
   /// The format of an image in a composite JPX image set.
   /// </summary>
   [Guid("01652256-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   public enum CompositeJpxImageFormat
   {
      /// <summary>
      /// The explicit value crosses the COM boundary, so clients may store or compare it; keep it
      /// fixed.
      /// </summary>
      J2k = 164
   }
}
