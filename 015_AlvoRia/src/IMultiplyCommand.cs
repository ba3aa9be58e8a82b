/*
 * Dispatch-only COM view of a command with a single integer Factor, which is passed to Ctor and
 * exposed as a read-write property, with RasterCommand alongside.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("01650155-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IMultiplyCommand
   {
      [DispId(1)]
      void Ctor(int factor); 
      [DispId(2)]
      int Factor {get ; set ; } 
      [DispId(3)]
      string ToString(); 
      [DispId(4)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IMultiplyCommand Interface

} // End of AlvoRia Namespace
