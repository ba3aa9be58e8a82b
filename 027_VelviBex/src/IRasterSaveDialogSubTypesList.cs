/*
 * Declares the IDispatch COM contract for the subtypes offered for one file type and bit depth.
 * Ctor takes both plus a content flag, and Add takes a type, a depth and a subtype index. Items
 * gives indexed access beside Count.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;


namespace VelviBex
{
   [Guid("016502EA-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   ComVisible(true)]
   public interface IRasterSaveDialogSubTypesList 
   {
      [DispId(1)]
      void Ctor(RasterDialogFileTypesIndex fileTypeIndex, int bitsPerPixel, RasterDialogFileSubTypeDataContent flags);

      [DispId(2)]
      int Count { get; }

      [DispId(3)]
      IRasterSaveDialogSubTypesListIndexProperty Items { get; }

      [DispId(4)]
      void Add(RasterDialogFileTypesIndex fileTypeIndex, int bitsPerPixel, int subTypeIndex);
   }
}
