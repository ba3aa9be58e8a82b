/*
 * COM-visible enumeration with a fixed GUID listing nineteen subtypes, numbered 0 to 18, spanning
 * uncompressed, Packbits, JPEG, LZW and other encodings.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("016521A5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterDialogTiff24SubTypesIndex
   {
      /// <summary>
      /// The first thirteen values come in groups of three color models per encoding, except the
      /// JPEG group, which splits into sampling variants; every value is contiguous from zero.
      /// </summary>
      UncompressedRgb = 0,
      UncompressedCmyk = 1,
      UncompressedYCbCr = 2,
      PackbitsRgb = 3,
      PackbitsCmyk = 4,
      PackbitsYCbCr = 5,
      JpegYCbCr444 = 6,
      JpegYCbCr422 = 7,
      JpegYCbCr411 = 8,
      LosslessJpeg = 9,
      LzwRgb = 10,
      LzwCmyk = 11,
      LzwYCbCr = 12,
      Cmp = 13,
      ProgressiveCmp = 14,
      Jpeg2000Stream = 15,
      Cmw = 16,
      LeadMrc = 17,
      Mrc = 18,
   }
}
