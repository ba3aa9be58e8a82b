/*
 * Declares a dual COM interface for indexed access to save-dialog bit-depth entries, callable
 * through the vtable or by DispId.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;

namespace VelviBex
{
   [Guid("0165023A-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsDual),
   ComVisible(true)]
   public interface IRasterSaveDialogBitsPerPixelListIndexProperty
   {
      [DispId(1)]
      RasterSaveDialogBitsPerPixel this[int Index]
      {
         get;
         set;
      }

      /// <summary>
      /// CopyFrom takes an array of RasterSaveDialogBitsPerPixel, and CopyTo takes an array of the
      /// interface type; both pass the array by ref with source and destination indices and a
      /// length.
      /// </summary>
      [DispId(2)]
      void CopyFrom(ref RasterSaveDialogBitsPerPixel[] source, int sourceIndex, int destinationIndex, int length);
      
      [DispId(3)]
      void CopyTo(ref IRasterSaveDialogBitsPerPixel[] destination, int sourceIndex, int destinationIndex, int length);
   }
}
