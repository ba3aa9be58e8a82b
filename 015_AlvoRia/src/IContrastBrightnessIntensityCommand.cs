/*
 * Dispatch-only COM view of a command that holds contrast, brightness and intensity integers and
 * exposes a FendeNo.IRasterCommand through RasterCommand.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("01650143-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IContrastBrightnessIntensityCommand
   {
      /// <summary>
      /// COM creation passes no arguments, so Ctor is the one member that takes all three values in
      /// a single call.
      /// </summary>
      [DispId(1)]
      void Ctor(int contrast, int brightness, int intensity); 
      [DispId(3)]
      int Intensity {get ; set ; } 
      [DispId(4)]
      int Brightness {get ; set ; } 
      [DispId(5)]
      int Contrast {get ; set ; } 
      [DispId(6)]
      string ToString(); 
      [DispId(7)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IContrastBrightnessIntensityCommand Interface

} // End of AlvoRia Namespace
