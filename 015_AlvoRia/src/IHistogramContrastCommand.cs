/*
 * Dispatch-only COM view of a command holding one integer Contrast, which is passed to Ctor and
 * exposed as a read-write property, with ToString and RasterCommand alongside.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("0165014D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IHistogramContrastCommand
   {
      [DispId(1)]
      void Ctor(int contrast); 
      [DispId(3)]
      int Contrast {get ; set ; } 
      [DispId(4)]
      string ToString(); 
      [DispId(5)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IHistogramContrastCommand Interface

} // End of AlvoRia Namespace
