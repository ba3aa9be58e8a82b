/*
 * Declares the IDispatch COM contract for one bit-depth choice of a save-dialog file type. Ctor
 * takes the type index and the depth, Flags and BitsPerPixel are read-only, and the subtype list,
 * default subtype index and default extension are read-write.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;

namespace VelviBex
{
   [Guid("016502E9-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   ComVisible(true)]
   public interface IRasterSaveDialogBitsPerPixel 
   {
      [DispId(1)]
      void Ctor(RasterDialogFileTypesIndex fileTypeIndex, int bitsPerPixel);

      [DispId(2)]
      RasterSaveDialogFormatFlags Flags { get; }

      [DispId(3)]
      RasterSaveDialogSubTypesList SubFormatsList { get; set; }

      [DispId (4)]
      int DefaultSubFormatIndex { get; set; }

      [DispId (5)]
      string DefaultExtension { get; set; }

      [DispId (6)]
      int BitsPerPixel { get; }
   }

}
