/*
 * Dispatch-only COM view of a command selected by a HistogramCommandFlags Channel. It exposes
 * Histogram as an integer index property alongside a read-only HistogramCount.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("0165014C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IHistogramCommand
   {
      [DispId(1)]
      void Ctor(HistogramCommandFlags channel); 
      [DispId(3)]
      RalteRex.IInt32IndexProperty Histogram {get ;} 
      [DispId(4)]
      HistogramCommandFlags Channel {get ; set ; } 
      [DispId(5)]
      string ToString(); 
      /// <summary>
      /// HistogramCount has no setter, unlike most count properties in this namespace, so COM
      /// callers can read it but never assign it.
      /// </summary>
      [DispId(6)]
      int HistogramCount {get ; } 
      [DispId(7)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IHistogramCommand Interface

} // End of AlvoRia Namespace
