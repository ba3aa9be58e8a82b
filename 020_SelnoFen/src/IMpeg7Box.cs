/*
 * Defines an MPEG-7 box as an indexed byte payload with a settable count, along with a dual
 * interface that indexes a collection of these boxes and copies them to and from arrays.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace SelnoFen
{
   [ComVisible(true)]
   [Guid("01650388-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IMpeg7Box
   {
      /// <summary>
      /// The payload is exposed as an index property rather than an array, so COM clients read and
      /// write it one byte at a time through IByteIndexProperty.
      /// </summary>
      [DispId(1)]
      IByteIndexProperty Data { get; }
      
      [DispId(2)]      
      int DataCount { get; set; }
   }
   
   [ComVisible(true)]
   [Guid("01650380-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IMpeg7BoxesIndexProperty
   {
      [DispId(1)]
      Mpeg7Box this[int Index] { get; set; }
      
      /// <summary>
      /// The ref arrays here follow the same copy pattern as the other box collections:
      /// sourceIndex, destinationIndex, then length.
      /// </summary>
      [DispId(2)]
      void CopyFrom(ref Mpeg7Box[] source, int sourceIndex, int destinationIndex, int length);
      
      [DispId(3)]      
      void CopyTo(ref IMpeg7Box[] destination, int sourceIndex, int destinationIndex, int length);      
   }
}
