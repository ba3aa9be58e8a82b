/*
 * Declares the IDispatch COM contracts for one save-dialog file format and for the list of
 * formats. Ctor gives a format its file type index, and the format holds a BitsPerPixelList plus a
 * default depth, extension and name. The list is built with a Default or User content flag,
 * reports Count, indexes entries through Items and takes new ones through Add.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;

namespace VelviBex
{
   [Guid("016502E7-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   ComVisible(true)]
   public interface IRasterSaveDialogFileFormat 
   {
      [DispId(1)]
      void Ctor(RasterDialogFileTypesIndex fileTypeIndex);

      /// <summary>
      /// BitsPerPixelList is settable, so a client can replace the whole set of depths for this
      /// format in one assignment.
      /// </summary>
      [DispId(2)]
      RasterSaveDialogBitsPerPixelList BitsPerPixelList { get; set; }

      [DispId(3)]
      int DefaultBitsPerPixel { get; set; }

      [DispId(4)]
      string Extension { get; set; }

      [DispId(5)]
      RalteRex.RasterImageFormat Format { get; }

      [DispId(6)]
      string Name { get; set; }

      [DispId(7)]
      RasterDialogFileTypesIndex FileTypeIndex { get; }
   }


   [Guid("016502E6-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   ComVisible(true)]
   public interface IRasterSaveDialogFileFormatsList 
   {
      [DispId(1)]
      void Ctor(RasterDialogFileFormatDataContent flags);

      [DispId(2)]
      int Count { get; }

      [DispId(3)]
      IRasterSaveDialogFileFormatsListIndexProperty Items { get; }

      /// <summary>
      /// Add takes a file type index and a bits-per-pixel content flag; that enum defines Default
      /// as 0 and User as 1.
      /// </summary>
      [DispId(4)]
      void Add(RasterDialogFileTypesIndex fileTypeIndex, RasterDialogBitsPerPixelDataContent bitsPerPixelDataContent);
   }
}
