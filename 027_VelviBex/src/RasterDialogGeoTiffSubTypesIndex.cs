/*
 * COM-visible enumeration with a fixed GUID listing uncompressed, PackBits and Lempel-Ziv-Welch
 * subtypes, numbered 0 to 2.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01C0B5AE-A949-11D9-8939-00104B1C8123")]
   public enum RasterDialogGeoTiffSubTypesIndex
   {
      Uncompressed = 0,
      PackBits = 1,
      LempelZivWelch = 2,
   }
}
