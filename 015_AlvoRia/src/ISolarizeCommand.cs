/*
 * Dispatch-only COM view of a command with a single integer Threshold, which is passed to Ctor and
 * exposed as a read-write property, plus ToString and RasterCommand for its
 * FendeNo.IRasterCommand.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("0165015E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface ISolarizeCommand
   {
      [DispId(1)]
      void Ctor(int threshold); 
      [DispId(2)]
      int Threshold {get ; set ; } 
      [DispId(3)]
      string ToString(); 
      [DispId(4)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of ISolarizeCommand Interface

} // End of AlvoRia Namespace
