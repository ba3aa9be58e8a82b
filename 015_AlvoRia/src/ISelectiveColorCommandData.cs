/*
 * Declares two COM interfaces. The first is a dispatch-only view of one SelectiveColorCommandData
 * entry holding cyan, magenta, yellow and black integers. The second is the dual index property
 * that ISelectiveColorCommand.ColorsData returns, which reaches entries one at a time through its
 * indexer or in ranges through CopyFrom and CopyTo.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("0165015C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface ISelectiveColorCommandData
   {
      [DispId(1)]
      void Ctor(int cyan, int magenta, int yellow, int black); 
      [DispId(3)]
      int Black {get ; set ; } 
      [DispId(4)]
      int Yellow {get ; set ; } 
      [DispId(5)]
      int Magenta {get ; set ; } 
      [DispId(6)]
      int Cyan {get ; set ; } 
      /// <summary>
      /// Empty returns the concrete SelectiveColorCommandData type, not this interface.
      /// </summary>
      [DispId(7)]
      SelectiveColorCommandData Empty {get ;} 
   } // End of ISelectiveColorCommandData Interface
   /// <summary>
   /// Unlike the entry interface above, this one is dual, so its member order is also the vtable
   /// layout for early-bound clients. CopyFrom takes an array of the concrete type, while CopyTo
   /// takes an array of the interface type.
   /// </summary>
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   [Guid("01650254-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   public interface ISelectiveColorCommandDataIndexProperty
   {
      [DispId(1)]
      SelectiveColorCommandData this[int Index] {get ; set ; } 
      [DispId(2)]
      void CopyFrom(ref SelectiveColorCommandData[] source, int sourceIndex, int destinationIndex, int length); 
      [DispId(3)]
      void CopyTo(ref ISelectiveColorCommandData[] destination, int sourceIndex, int destinationIndex, int length); 
   } // End of ISelectiveColorCommandDataIndexProperty Interface

} // End of AlvoRia Namespace
