/*
 * Exposes a collection of ColorThresholdCommandComponent items to COM, one at a time through the
 * indexer and in ranges through CopyFrom and CopyTo over ref arrays.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   /// <summary>
   /// Because the interface is dual, early-bound clients compile against its vtable, and the
   /// declaration order below fixes that vtable.
   /// </summary>
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   [Guid("01650256-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IColorThresholdCommandComponentIndexProperty
   {
      [DispId(1)]
      ColorThresholdCommandComponent this[int Index] {get ; set ; } 
      [DispId(2)]
      void CopyFrom(ref ColorThresholdCommandComponent[] source, int sourceIndex, int destinationIndex, int length); 
      [DispId(3)]
      void CopyTo(ref IColorThresholdCommandComponent[] destination, int sourceIndex, int destinationIndex, int length); 
   } // End of IColorThresholdCommandComponentIndexProperty Interface

} // End of AlvoRia Namespace
