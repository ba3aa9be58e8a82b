/*
 * Dispatch-only COM view of a command configured by an integer Threshold and SegmentCommandFlags.
 * Both are passed to Ctor and exposed as read-write properties, with RasterCommand returning a
 * FendeNo.IRasterCommand.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("0165015B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface ISegmentCommand
   {
      [DispId(1)]
      void Ctor(int threshold, SegmentCommandFlags flags); 
      [DispId(3)]
      SegmentCommandFlags Flags {get ; set ; } 
      [DispId(4)]
      int Threshold {get ; set ; } 
      [DispId(5)]
      string ToString(); 
      [DispId(6)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of ISegmentCommand Interface

} // End of AlvoRia Namespace
