/*
 * Defines a media data box as an indexed byte payload with a writable length, together with a
 * dual-binding collection interface for indexing and bulk-copying such boxes.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace SelnoFen
{
   [ComVisible(true)]
   [Guid("01650389-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IMediaDataBox
   {
      /// <summary>
      /// Data has only a getter and DataCount is settable, so the payload size is written through
      /// the count.
      /// </summary>
      [DispId(1)]
      IByteIndexProperty Data { get; }
      
      [DispId(2)]      
      int DataCount { get; set; }      
   }

   /// <summary>
   /// This collection has the same shape as the frame information collection. CopyFrom takes the
   /// concrete box type and CopyTo takes the interface type.
   /// </summary>
   [ComVisible(true)]
   [Guid("0165037F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IMediaDataBoxesIndexProperty
   {
      [DispId(1)]
      MediaDataBox this[int Index] { get; set; }
      
      [DispId(2)]
      void CopyFrom(ref MediaDataBox[] source, int sourceIndex, int destinationIndex, int length);
      
      [DispId(3)]      
      void CopyTo(ref IMediaDataBox[] destination, int sourceIndex, int destinationIndex, int length);            
   }
}
