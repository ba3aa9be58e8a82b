/*
 * Declares a dual COM interface that reads dialog file entries by integer index and copies a range
 * of them into a caller's array, which is passed by reference.
 */
using System;
using System.Runtime.InteropServices;
namespace VelviBex
{
   [Guid("0165023C-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IRasterDialogFileDataIndexProperty
   {
      [DispId(1)]
      RasterDialogFileData this[int Index]
      {
         get;
      }
      [DispId(2)]
      void CopyTo(ref IRasterDialogFileData[] destination, int sourceIndex, int destinationIndex, int length);
   }
}
