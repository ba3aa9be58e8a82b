/*
 * Dispatch-only COM view of a command weighted by separate red, green and blue integer factors.
 * Ctor takes all three, and each is also a read-write property.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("01650149-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IGrayScaleExtendedCommand
   {
      [DispId(1)]
      void Ctor(int redFactor, int greenFactor, int blueFactor); 
      [DispId(3)]
      int BlueFactor {get ; set ; } 
      [DispId(4)]
      int GreenFactor {get ; set ; } 
      [DispId(5)]
      int RedFactor {get ; set ; } 
      [DispId(6)]
      string ToString(); 
      /// <summary>
      /// RasterCommand is read-only and is the only way callers reach a FendeNo.IRasterCommand from
      /// this interface.
      /// </summary>
      [DispId(7)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IGrayScaleExtendedCommand Interface

} // End of AlvoRia Namespace
