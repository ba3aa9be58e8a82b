/*
 * COM-visible enumeration with a fixed GUID offering uncompressed and LZW RGB subtypes, 0 and 1.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("016521A7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterDialogTiff48SubTypesIndex
   {
      UncompressedRgb = 0,
      LzwRgb = 1,
   }
}
