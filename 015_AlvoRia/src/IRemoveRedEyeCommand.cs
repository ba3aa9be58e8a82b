/*
 * Dispatch-only COM view of a command configured by a RalteRex.RasterColor NewColor and two
 * integers, Threshold and Lightness. All three are passed to Ctor and exposed as read-write
 * properties.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("01650159-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IRemoveRedEyeCommand
   {
      /// <summary>
      /// Ctor lists newColor, threshold, lightness, the reverse of the property declarations;
      /// DispIds, not order, bind dispatch callers.
      /// </summary>
      [DispId(1)]
      void Ctor(RalteRex.RasterColor newColor, int threshold, int lightness); 
      [DispId(3)]
      int Lightness {get ; set ; } 
      [DispId(4)]
      int Threshold {get ; set ; } 
      [DispId(5)]
      RalteRex.RasterColor NewColor {get ; set ; } 
      [DispId(6)]
      string ToString(); 
      [DispId(7)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IRemoveRedEyeCommand Interface

} // End of AlvoRia Namespace
