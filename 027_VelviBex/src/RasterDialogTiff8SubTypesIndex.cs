/*
 * COM-visible enumeration with a fixed GUID listing nine subtypes, numbered 0 to 8, including
 * JPEG, LZW, Jbig, Cmp and Cmw variants.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("016521A2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterDialogTiff8SubTypesIndex
   {
      UncompressedRgb = 0,
      PackbitsRleRgb = 1,
      JpegGrayYCbCr = 2,
      LosslessJpeg = 3,
      LzwRgb = 4,
      Jbig = 5,
      Cmp = 6,
      Jpeg2000Stream = 7,
      Cmw = 8,
   }
}
