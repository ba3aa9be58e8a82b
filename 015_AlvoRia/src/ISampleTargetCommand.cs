/*
 * Dispatch-only COM view of a command configured by a sample color and a target color, both
 * RalteRex.RasterColor values, and by SampleTargetCommandFlags. All three are passed to Ctor and
 * exposed as read-write properties.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("0165015A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface ISampleTargetCommand
   {
      [DispId(1)]
      void Ctor(RalteRex.RasterColor sampleColor, RalteRex.RasterColor targetColor, SampleTargetCommandFlags flags); 
      /// <summary>
      /// Flags is an enum, so COM clients pass and receive its integer value.
      /// </summary>
      [DispId(3)]
      SampleTargetCommandFlags Flags {get ; set ; } 
      [DispId(4)]
      RalteRex.RasterColor SampleColor {get ; set ; } 
      [DispId(5)]
      RalteRex.RasterColor TargetColor {get ; set ; } 
      [DispId(6)]
      string ToString(); 
      [DispId(7)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of ISampleTargetCommand Interface

} // End of AlvoRia Namespace
