/*
 * Declares a dual COM interface, usable through the vtable or by DispId, that gives indexed get
 * and set access to RasterColor elements and bulk copies in and out.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RalteRex
{
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   [ComVisible(true)]
   [Guid("01650217-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IRasterColorIndexProperty
   {
      [DispId(1)]
      RasterColor this[int Index]
      {
         set;
         get;
      }

      [DispId(2)]
      void CopyFrom(ref RasterColor[] source, int sourceIndex, int destinationIndex, int length);

      /// <summary>
      /// Both arrays are passed by ref, so COM marshals them in and out; the destination here is
      /// typed IRasterColor[].
      /// </summary>
      [DispId(3)]
      void CopyTo(ref IRasterColor[] destination, int sourceIndex, int destinationIndex, int length);
   }
}
