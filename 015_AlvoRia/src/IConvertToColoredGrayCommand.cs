/*
 * Dispatch-only COM view of a command configured by six read-write integer factors: red, green and
 * blue, plus a gray factor for each. It also exposes ToString and a RasterCommand accessor.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("01650144-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IConvertToColoredGrayCommand
   {
      /// <summary>
      /// Ctor lists each group in red, green, blue order, while the properties below are declared
      /// in reverse. Dispatch callers bind by DispId, so declaration order does not affect them.
      /// </summary>
      [DispId(1)]
      void Ctor(int redFactor, int greenFactor, int blueFactor, int redGrayFactor, int greenGrayFactor, int blueGrayFactor); 
      [DispId(3)]
      int BlueGrayFactor {get ; set ; } 
      [DispId(4)]
      int GreenGrayFactor {get ; set ; } 
      [DispId(5)]
      int RedGrayFactor {get ; set ; } 
      [DispId(6)]
      int BlueFactor {get ; set ; } 
      [DispId(7)]
      int GreenFactor {get ; set ; } 
      [DispId(8)]
      int RedFactor {get ; set ; } 
      [DispId(9)]
      string ToString(); 
      [DispId(10)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IConvertToColoredGrayCommand Interface

} // End of AlvoRia Namespace
