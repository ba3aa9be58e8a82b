/*
 * Declares a dual COM interface for indexed access to save-dialog subtypes, callable through the
 * vtable or by DispId.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;

namespace VelviBex
{
   [Guid("0165023B-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsDual),
   ComVisible(true)]
   public interface IRasterSaveDialogSubTypesListIndexProperty
   {
      [DispId(1)]
      RasterSaveDialogFileSubType this[int Index]
      {
         get;
         set;
      }

      /// <summary>
      /// CopyFrom reads RasterSaveDialogFileSubType entries, while CopyTo fills an array of
      /// IRasterSaveDialogFileSubType; both pass the array by ref with two indices and a length.
      /// </summary>
      [DispId(2)]
      void CopyFrom(ref RasterSaveDialogFileSubType[] source, int sourceIndex, int destinationIndex, int length);
      
      [DispId(3)]
      void CopyTo(ref IRasterSaveDialogFileSubType[] destination, int sourceIndex, int destinationIndex, int length);
   }
}
