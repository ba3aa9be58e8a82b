using System;

namespace Leadtools.Forms.Ocr.Professional.Internal
{
   /// <summary>
   /// The licence gate of the engine features: a feature whose support the toolkit reports as locked stops the call.
   /// </summary>
   internal static class SupportHelper
   {
      public static void CheckIfSupportIsUnlocked(RasterSupportType type)
      {
         if (RasterSupport.IsLocked(type))
            throw new RasterException(string.Format("{0} support is locked", type));
      }
   }
}
