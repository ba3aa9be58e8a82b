/*
 * Dispatch-only COM view of a command holding only a collection of SelectiveColorCommandData
 * entries and a read-write count. It has no Ctor, so entries are reached through ColorsData.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("0165015D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface ISelectiveColorCommand
   {
      [DispId(3)]
      ISelectiveColorCommandDataIndexProperty ColorsData {get ;} 
      [DispId(4)]
      string ToString(); 
      [DispId(5)]
      int ColorsDataCount {get ; set ; } 
      [DispId(6)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of ISelectiveColorCommand Interface

} // End of AlvoRia Namespace
