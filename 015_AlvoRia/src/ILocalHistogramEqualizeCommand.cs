/*
 * Dispatch-only COM view of a command configured by width, height, two extensions, a smooth value
 * and a HistogramEqualizeType. Every setting except the enum is an integer.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("01650153-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface ILocalHistogramEqualizeCommand
   {
      /// <summary>
      /// Ctor parameters run from width to type, the reverse of the property declarations below.
      /// Dispatch callers bind by DispId, so that order has no effect on them.
      /// </summary>
      [DispId(1)]
      void Ctor(int width, int height, int widthExtension, int heightExtension, int smooth, HistogramEqualizeType type); 
      [DispId(3)]
      HistogramEqualizeType Type {get ; set ; } 
      [DispId(4)]
      int Smooth {get ; set ; } 
      [DispId(5)]
      int HeightExtension {get ; set ; } 
      [DispId(6)]
      int WidthExtension {get ; set ; } 
      [DispId(7)]
      int Height {get ; set ; } 
      [DispId(8)]
      int Width {get ; set ; } 
      [DispId(9)]
      string ToString(); 
      [DispId(10)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of ILocalHistogramEqualizeCommand Interface

} // End of AlvoRia Namespace
