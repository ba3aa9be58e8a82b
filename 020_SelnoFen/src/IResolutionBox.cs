/*
 * Defines a resolution box as four integer properties, two for default display resolution and two
 * for capture resolution, each split into X and Y. A dual-binding collection interface indexes and
 * copies these boxes.
 */
using System;
using System.Runtime.InteropServices;

namespace SelnoFen
{
   [ComVisible(true)]
   [Guid("01650387-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IResolutionBox
   {
      /// <summary>
      /// All four values are plain int properties, and the interface places no range limits on
      /// them.
      /// </summary>
      [DispId(1)]
      int DefaultDisplayYResolution { get; set; }
      [DispId(2)]
      int DefaultDisplayXResolution { get; set; }
      [DispId(3)]
      int CaptureYResolution { get; set; }
      [DispId(4)]
      int CaptureXResolution { get; set; }          
   }

   /// <summary>
   /// This collection uses the same indexer, CopyFrom and CopyTo layout as the other box collection
   /// interfaces.
   /// </summary>
   [ComVisible(true)]
   [Guid("01650377-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IResolutionBoxesIndexProperty
   {
      [DispId(1)]
      ResolutionBox this[int Index] { get; set; }
      
      [DispId(2)]
      void CopyFrom(ref ResolutionBox[] source, int sourceIndex, int destinationIndex, int length);
      
      [DispId(3)]      
      void CopyTo(ref IResolutionBox[] destination, int sourceIndex, int destinationIndex, int length);            
   }
}
