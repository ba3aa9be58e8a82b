/*
 * COM-visible enumeration with a fixed GUID listing save-dialog format options, with None as 0.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01652188-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterSaveDialogFormatFlags
   {
      None = 0,
      /// <summary>
      /// Each nonzero value is a distinct power of two from 1 to 2048, so options combine with
      /// bitwise OR; for example, Progressive | MultiPage gives 9.
      /// </summary>
      Progressive = 1,
      CmpQualityFactorPredefined = 2,
      QualityFactor = 4,
      MultiPage = 8,
      Stamp = 16,
      LosslessJpeg = 32,
      Jpeg2000Basic = 64,
      Jpeg2000Advanced = 128,
      PngQualityFactor = 256,
      AbcQualityFactor = 512,
      EcwQualityFactor = 1024,
      Jpeg2000AlphaChannel = 2048,
   };
}
