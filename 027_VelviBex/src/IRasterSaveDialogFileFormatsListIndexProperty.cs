/*
 * Declares a dual COM interface for indexed access to save-dialog file formats, callable through
 * the vtable or by DispId.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;

namespace VelviBex
{
   [Guid("01650239-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsDual),
   ComVisible(true)]
   public interface IRasterSaveDialogFileFormatsListIndexProperty
   {
      [DispId(1)]
      RasterSaveDialogFileFormat this[int Index]
      {
         get;
         set;
      }

      /// <summary>
      /// The source array holds the concrete RasterSaveDialogFileFormat, and the destination array
      /// holds IRasterSaveDialogFileFormat; both are passed by ref with two indices and a length.
      /// </summary>
      [DispId(2)]
      void CopyFrom(ref RasterSaveDialogFileFormat[] source, int sourceIndex, int destinationIndex, int length);
      
      [DispId(3)]
      void CopyTo(ref IRasterSaveDialogFileFormat[] destination, int sourceIndex, int destinationIndex, int length);
   }
}
