/*
 * COM-visible enumeration with a fixed GUID listing six subtypes that pair RGB and CMYK with
 * uncompressed, Packbits and LZW, numbered 0 to 5.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("016521A6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterDialogTiff32SubTypesIndex
   {
      UncompressedRgb = 0,
      UncompressedCmyk = 1,
      PackbitsRgb = 2,
      PackbitsCmyk = 3,
      LzwRgb = 4,
      LzwCmyk = 5,
   }
}
