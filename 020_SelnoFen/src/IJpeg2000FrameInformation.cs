/*
 * Describes one frame through its bit depth, height and width, plus an indexed integer collection
 * named CodeStream with a writable count.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace SelnoFen
{
   [ComVisible(true)]
   [Guid("0165038D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IJpeg2000FrameInformation
   {
      [DispId(1)]
      int BitsPerPixel { get; set; }
      
      [DispId(2)]      
      int Height { get; set; }
      
      [DispId(3)]      
      int Width { get; set; }
      
      /// <summary>
      /// CodeStream has only a getter, yet CodeStreamCount is settable, so callers can resize
      /// through the count while the collection object itself stays fixed.
      /// </summary>
      [DispId(4)]      
      IInt32IndexProperty CodeStream { get; }
      
      [DispId(5)]      
      int CodeStreamCount { get; set; }
   }
}
