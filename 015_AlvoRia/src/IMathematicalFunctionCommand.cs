/*
 * Dispatch-only COM view of a command set by a MathematicalFunctionCommandType and an integer
 * Factor. Both are passed to Ctor and exposed as read-write properties, with RasterCommand
 * returning a FendeNo.IRasterCommand.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("01650154-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IMathematicalFunctionCommand
   {
      [DispId(1)]
      void Ctor(MathematicalFunctionCommandType type, int factor); 
      [DispId(3)]
      int Factor {get ; set ; } 
      [DispId(4)]
      MathematicalFunctionCommandType Type {get ; set ; } 
      [DispId(5)]
      string ToString(); 
      [DispId(6)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IMathematicalFunctionCommand Interface

} // End of AlvoRia Namespace
