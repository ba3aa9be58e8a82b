/*
 * COM-visible enumeration with a fixed GUID listing thirteen subtypes, covering standard,
 * progressive, lossless and interchange variants.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01C0B598-A949-11D9-8939-00104B1C8123")]
   public enum RasterDialogJpgSubTypesIndex
   {
      /// <summary>
      /// Values run 0 through 12 without gaps, so each name's value equals its position in the
      /// list.
      /// </summary>
      Standard = 0,
      Progressive = 1,
      Lossless = 2,
      GrayLevel = 3,
      Jpegls = 4,
      JpegStream = 5,
      InterchangeGrayscale = 6,
      InterchangeRgb = 7,
      InterchangeYcc = 8,
      JFIFStandard = 9,
      JFIFProgressive = 10,
      JFIFStandardLossless = 11,
      JFIFProgressiveLossless = 12,
   }
}
