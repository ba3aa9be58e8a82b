/*
 * Dispatch-only COM view of a command configured by two integers, dimension and local contrast,
 * with RasterCommand returning a FendeNo.IRasterCommand.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("01650146-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IDynamicBinaryCommand
   {
      [DispId(1)]
      void Ctor(int dimension, int localContrast); 
      /// <summary>
      /// Late-bound callers store these DispId numbers, so renumbering a member breaks them.
      /// </summary>
      [DispId(3)]
      int LocalContrast {get ; set ; } 
      [DispId(4)]
      int Dimension {get ; set ; } 
      [DispId(5)]
      string ToString(); 
      [DispId(6)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IDynamicBinaryCommand Interface

} // End of AlvoRia Namespace
