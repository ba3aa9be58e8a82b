/*
 * COM-visible enumeration with a fixed GUID listing twenty-six raw pixel-layout subtypes, numbered
 * consecutively from zero.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01C0B5B8-A949-11D9-8939-00104B1C8123")]
   public enum RasterDialogRawSubTypesIndex
   {
      /// <summary>
      /// Values are contiguous from 0 to 25, so each value equals the member's position in this
      /// list; inserting a member would shift every later value.
      /// </summary>
      Bgr = 0,
      Bgra = 1,
      Bgrbg32 = 2,
      Rgb555 = 3,
      Bgr565 = 4,
      Bggrb = 5,
      Gbrgr = 6,
      Grbgb = 7,
      R5G6Rb5 = 8,
      B5G6R5 = 9,
      FalseB5G5R5 = 10,
      Rgbrb = 11,
      Dicom12Bit = 12,
      Rggbr = 13,
      Rrggb = 14,
      Bggr32 = 15,
      Rggb = 16,
      Rbgb = 17,
      Grbg = 18,
      Rgb32 = 19,
      Bayer16 = 20,
      CroppedBiorad = 21,
      FalseGrayscale = 22,
      Cmy = 23,
      Ctm = 24,
      Pmu = 25,
   }
}
