/*
 * Declares the IDispatch COM contract for the list of bit depths offered for one file type. Ctor
 * takes the type index and a Default (0) or User (1) content flag. Add takes a type, a depth and a
 * subtype content flag, and Items gives indexed access beside Count.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;


namespace VelviBex
{
   [Guid("016502E8-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   ComVisible(true)]
   public interface IRasterSaveDialogBitsPerPixelList
   {
      [DispId(1)]
      void Ctor(RasterDialogFileTypesIndex fileTypeIndex, RasterDialogBitsPerPixelDataContent flags);

      [DispId(2)]
      int Count { get; }

      [DispId(3)]
       IRasterSaveDialogBitsPerPixelListIndexProperty Items { get; }

      [DispId(4)]
      void Add(RasterDialogFileTypesIndex fileTypeIndex, int bitsPerPixel, RasterDialogFileSubTypeDataContent subTypeDataContent);
   }
}
