/*
 * Dispatch-only COM view of a command chosen by LightControlCommandType. It exposes three integer
 * index properties, Average, UpperAverage and LowerAverage, each paired with a read-write count
 * property.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("01650151-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface ILightControlCommand
   {
      [DispId(1)]
      void Ctor(LightControlCommandType type); 
      [DispId(3)]
      LightControlCommandType Type {get ; set ; } 
      /// <summary>
      /// The three collections have getters only, so callers edit entries through the returned
      /// IInt32IndexProperty. Each matching count is a separate property with its own DispId.
      /// </summary>
      [DispId(4)]
      RalteRex.IInt32IndexProperty Average {get ;} 
      [DispId(5)]
      RalteRex.IInt32IndexProperty UpperAverage {get ;} 
      [DispId(6)]
      RalteRex.IInt32IndexProperty LowerAverage {get ;} 
      [DispId(7)]
      string ToString(); 
      [DispId(8)]
      int AverageCount {get ; set ; } 
      [DispId(9)]
      int UpperAverageCount {get ; set ; } 
      [DispId(10)]
      int LowerAverageCount {get ; set ; } 
      [DispId(11)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of ILightControlCommand Interface

} // End of AlvoRia Namespace
