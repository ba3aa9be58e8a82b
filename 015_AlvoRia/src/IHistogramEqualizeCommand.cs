/*
 * Dispatch-only COM view of a command chosen by a HistogramEqualizeType value. The same enum also
 * types the Type property of ILocalHistogramEqualizeCommand in this namespace.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("0165014E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IHistogramEqualizeCommand
   {
      [DispId(1)]
      void Ctor(HistogramEqualizeType type); 
      [DispId(2)]
      HistogramEqualizeType Type {get ; set ; } 
      [DispId(3)]
      string ToString(); 
      [DispId(4)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IHistogramEqualizeCommand Interface

} // End of AlvoRia Namespace
