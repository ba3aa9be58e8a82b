/*
 * Dispatch-only COM view of a command defined by two RalteRex.Point values. It exposes red, green
 * and blue integer buffers as index properties, each paired with a read-only count.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("01650152-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface ILineProfileCommand
   {
      [DispId(1)]
      void Ctor(RalteRex.Point firstPoint, RalteRex.Point secondPoint); 
      [DispId(3)]
      RalteRex.IInt32IndexProperty BlueBuffer {get ;} 
      [DispId(4)]
      RalteRex.IInt32IndexProperty GreenBuffer {get ;} 
      [DispId(5)]
      RalteRex.IInt32IndexProperty RedBuffer {get ;} 
      [DispId(6)]
      RalteRex.Point SecondPoint {get ; set ; } 
      [DispId(7)]
      RalteRex.Point FirstPoint {get ; set ; } 
      [DispId(8)]
      string ToString(); 
      /// <summary>
      /// The three buffer counts have getters only, unlike the read-write counts on other commands
      /// in this namespace, so COM callers can read them but not assign them.
      /// </summary>
      [DispId(9)]
      int BlueBufferCount {get ; } 
      [DispId(10)]
      int GreenBufferCount {get ; } 
      [DispId(11)]
      int RedBufferCount {get ; } 
      [DispId(12)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of ILineProfileCommand Interface

} // End of AlvoRia Namespace
