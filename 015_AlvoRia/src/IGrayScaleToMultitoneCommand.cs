/*
 * Dispatch-only COM view of a command built from a one-dimensional Colors collection and a
 * two-dimensional Gradient collection, plus mixing, distribution and tone enums. It has no Ctor,
 * so every setting goes through properties or SetGradientArrayDimentions.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("0165014B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IGrayScaleToMultitoneCommand
   {
      [DispId(2)]
      GrayScaleToDuotoneCommandMixingType Type {get ; set ; } 
      [DispId(3)]
      RalteRex.ITwoDimentionalRasterColorIndexProperty Gradient {get ;} 
      [DispId(4)]
      RalteRex.IRasterColorIndexProperty Colors {get ;} 
      [DispId(5)]
      GrayScaleToMultitoneCommandDistributionType Distribution {get ; set ; } 
      [DispId(6)]
      GrayScaleToMultitoneCommandToneType Tone {get ; set ; } 
      [DispId(7)]
      string ToString(); 
      /// <summary>
      /// Gradient has no count property of its own; this method takes an x and a y value for it.
      /// Colors, by contrast, pairs with the read-write ColorsCount.
      /// </summary>
      [DispId(8)]
      void SetGradientArrayDimentions(int x, int y); 
      [DispId(9)]
      int ColorsCount {get ; set ; } 
      [DispId(10)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IGrayScaleToMultitoneCommand Interface

} // End of AlvoRia Namespace
