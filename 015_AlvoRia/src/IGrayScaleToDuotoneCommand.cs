/*
 * Dispatch-only COM view of a command configured by a RalteRex.RasterColor and a
 * GrayScaleToDuotoneCommandMixingType. It also has an indexed NewColor collection and a read-write
 * NewColorCount.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("0165014A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IGrayScaleToDuotoneCommand
   {
      [DispId(1)]
      void Ctor(RalteRex.RasterColor color, GrayScaleToDuotoneCommandMixingType types); 
      [DispId(3)]
      GrayScaleToDuotoneCommandMixingType Type {get ; set ; } 
      [DispId(4)]
      RalteRex.RasterColor Color {get ; set ; } 
      /// <summary>
      /// NewColor has only a getter, so callers change its entries through the returned index
      /// property rather than replacing it.
      /// </summary>
      [DispId(5)]
      RalteRex.IRasterColorIndexProperty NewColor {get ;} 
      [DispId(6)]
      string ToString(); 
      [DispId(7)]
      int NewColorCount {get ; set ; } 
      [DispId(8)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IGrayScaleToDuotoneCommand Interface

} // End of AlvoRia Namespace
