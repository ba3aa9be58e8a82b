using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;

namespace VelviBex
{
   /// <summary>
   /// COM-visible enums are passed as integers, so inserting or reordering members changes the
   /// values existing clients send.
   /// </summary>
   [Guid("01652186-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComVisible(true)]
   public enum RasterDialogBitsPerPixelDataContent
   {
      /// <summary>
      /// Default is 0 and User is 1.
      /// </summary>
      Default,
      User
   }

   /// <summary>
   /// Each SubTypesIndex enum gives the positions of one format's subtypes, starting at 0 in
   /// declaration order.
   /// </summary>
#if SUBTYPE_REPEATS // RasterDialogBmpSubTypesIndex is built from RasterDialogBmpSubTypesIndex.cs
   [Guid("016521A9-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComVisible(true)]
   public enum RasterDialogBmpSubTypesIndex
   {
      Uncompressed,
      RleCompressed
   }
#endif

   [Guid("0165218E-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComVisible(true)]
   public enum RasterDialogCalsSubTypesIndex
   {
      Type1,
      Type2,
      Type3,
      Type4
   }

   [Guid("0165218F-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComVisible(true)]
   public enum RasterDialogClpSubTypesIndex
   {
      Uncompressed,
      RleCompressed
   }

   [Guid("01652189-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComVisible(true)]
   public enum RasterDialogCmp1SubTypesIndex
   {
      /// <summary>
      /// Only one member, so this format's only valid subtype index is 0.
      /// </summary>
      Lead1Bit
   }

#if SUBTYPE_REPEATS // RasterDialogCmpSubTypesIndex is built from RasterDialogCmpSubTypesIndex.cs
   [Guid("0165218A-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComVisible(true)]
   public enum RasterDialogCmpSubTypesIndex
   {
      NonProgressive,
      Progressive
   }

#endif
   [Guid("01652192-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComVisible(true)]
   public enum RasterDialogDicomColor24SubTypesIndex
   {
      /// <summary>
      /// The positions differ between the DICOM enums, for example J2kGray is 5 here, 4 for Gray16
      /// and 6 for Gray8, so use the enum that matches the bit depth.
      /// </summary>
      Color,
      RleColor,
      LosslessJpegColor,
      JpegColor,
      J2kGrayLossless,
      J2kGray
   }

   [Guid("01652191-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComVisible(true)]
   public enum RasterDialogDicomGray16SubTypesIndex
   {
      Gray,
      RleGray,
      LosslessJpegGray,
      J2kGrayLossless,
      J2kGray
   }

   [Guid("01652190-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComVisible(true)]
   public enum RasterDialogDicomGray8SubTypesIndex
   {
      /// <summary>
      /// Gray8 also lists color variants, which puts RleGray at 2 rather than 1.
      /// </summary>
      Gray,
      Color,
      RleGray,
      RleColor,
      JpegGray,
      J2kGrayLossless,
      J2kGray
   }

   [Guid("0165219B-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComVisible(true)]
   public enum RasterDialogExifSubTypesIndex
   {
      UncompressedRgb,
      UncompressedYCbCr,
      Jpeg411,
      Jpeg422
   }

   [Guid("01652193-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComVisible(true)]
   public enum RasterDialogFaxSubTypesIndex
   {
      /// <summary>
      /// The trailing comma after CcittGroup4 adds no member; the values are 0 to 2.
      /// </summary>
      CcittGroup3OneDimension,
      CcittGroup3TwoDimension,
      CcittGroup4,
   }

   [Guid("01652185-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ComVisible(true)]
   public enum RasterDialogFileFormatDataContent
   {
      Default,
      User
   }
}
