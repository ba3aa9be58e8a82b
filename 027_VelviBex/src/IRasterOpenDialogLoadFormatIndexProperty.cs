/*
 * Declares a dual COM interface for indexed access to open-dialog load formats, so clients can
 * bind through the vtable or by DispId.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;

namespace VelviBex
{
   [Guid("0165023D-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsDual),
   ComVisible(true)]
   public interface IRasterOpenDialogLoadFormatIndexProperty
   {
      [DispId(1)]
      RasterOpenDialogLoadFormat this[int Index]
      {
         get;
         set;
      }

      /// <summary>
      /// CopyFrom reads from an array of the concrete class, while CopyTo writes into an array of
      /// the interface type; both take the array by ref, two start indices and a length.
      /// </summary>
      [DispId(2)]
      void CopyFrom(ref RasterOpenDialogLoadFormat[] source, int sourceIndex, int destinationIndex, int length);
      
      [DispId(3)]
      void CopyTo(ref IRasterOpenDialogLoadFormat[] destination, int sourceIndex, int destinationIndex, int length);
   }
}
