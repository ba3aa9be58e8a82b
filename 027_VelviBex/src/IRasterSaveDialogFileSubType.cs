/*
 * Declares the IDispatch COM contract for one save-dialog subtype. Ctor takes a file type index, a
 * bit depth and a subtype index. FormatFlags, Format, BitsPerPixel and FileTypeIndex are
 * read-only; Name and Extension are read-write.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;

namespace VelviBex
{
   [Guid("016502EB-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   ComVisible(true)]
   public interface IRasterSaveDialogFileSubType 
   {
      /// <summary>
      /// subTypeIndex is a position such as those in the per-format SubTypesIndex enums; for the
      /// fax format, 2 is CcittGroup4.
      /// </summary>
      [DispId(1)]
      void Ctor(RasterDialogFileTypesIndex fileTypeIndex, int bitsPerPixel, int subTypeIndex);

      [DispId(2)]
      RasterSaveDialogFormatFlags FormatFlags { get; }
      [DispId(3)]
      string Extension { get; set; }

      [DispId(4)]
      RalteRex.RasterImageFormat Format { get; }

      [DispId(5)]
      string Name { get; set; }

      [DispId(6)]
      int BitsPerPixel { get; }
      
      [DispId(7)]
      RasterDialogFileTypesIndex FileTypeIndex { get; }
   }

}
