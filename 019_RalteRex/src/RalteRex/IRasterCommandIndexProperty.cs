/*
 * Declares a dual COM interface with the same shape as the color index property, but over
 * RasterCommand: an indexer plus CopyFrom and CopyTo on ref arrays, with CopyTo's destination
 * typed IRasterCommand[].
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FendeNo;

namespace RalteRex
{
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   [ComVisible(true)]
   [Guid("0165021A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IRasterCommandIndexProperty
   {
      [DispId(1)]
      RasterCommand this[int Index]
      {
         set;
         get;
      }

      [DispId(2)]
      void CopyFrom(ref RasterCommand[] source, int sourceIndex, int destinationIndex, int length);

      [DispId(3)]
      void CopyTo(ref IRasterCommand[] destination, int sourceIndex, int destinationIndex, int length);
   }
}
