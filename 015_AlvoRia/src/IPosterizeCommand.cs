/*
 * Dispatch-only COM view of a command with a single integer Levels, which is passed to Ctor and
 * exposed as a read-write property, with RasterCommand returning a FendeNo.IRasterCommand.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("01650156-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IPosterizeCommand
   {
      [DispId(1)]
      void Ctor(int levels); 
      [DispId(2)]
      int Levels {get ; set ; } 
      [DispId(3)]
      string ToString(); 
      [DispId(4)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IPosterizeCommand Interface

} // End of AlvoRia Namespace
