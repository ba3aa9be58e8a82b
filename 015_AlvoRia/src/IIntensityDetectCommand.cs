/*
 * Dispatch-only COM view of a command configured by a low and a high integer threshold, an in
 * color, an out color and an IntensityDetectCommandFlags channel.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("0165014F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IIntensityDetectCommand
   {
      /// <summary>
      /// Ctor takes low before high, while the properties are named LowThreshold and HighThreshold
      /// and declared high first. The channel enum reaches COM as its integer value.
      /// </summary>
      [DispId(1)]
      void Ctor(int low, int high, RalteRex.RasterColor inColor, RalteRex.RasterColor outColor, IntensityDetectCommandFlags channel); 
      [DispId(3)]
      IntensityDetectCommandFlags Channel {get ; set ; } 
      [DispId(4)]
      RalteRex.RasterColor OutColor {get ; set ; } 
      [DispId(5)]
      RalteRex.RasterColor InColor {get ; set ; } 
      [DispId(6)]
      int HighThreshold {get ; set ; } 
      [DispId(7)]
      int LowThreshold {get ; set ; } 
      [DispId(8)]
      string ToString(); 
      [DispId(9)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IIntensityDetectCommand Interface

} // End of AlvoRia Namespace
