/*
 * Dispatch-only COM view of a command configured by RemapIntensityCommandFlags and an integer
 * LookupTable index property, with a separate read-write LookupTableCount.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("01650158-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IRemapIntensityCommand
   {
      [DispId(1)]
      void Ctor(RemapIntensityCommandFlags flags); 
      /// <summary>
      /// LookupTable has only a getter, so callers change entries through the returned
      /// IInt32IndexProperty instead of assigning a new table.
      /// </summary>
      [DispId(3)]
      RalteRex.IInt32IndexProperty LookupTable {get ;} 
      [DispId(4)]
      RemapIntensityCommandFlags Flags {get ; set ; } 
      [DispId(5)]
      string ToString(); 
      [DispId(6)]
      int LookupTableCount {get ; set ; } 
      [DispId(7)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IRemapIntensityCommand Interface

} // End of AlvoRia Namespace
