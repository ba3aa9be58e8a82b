/*
 * Declares the IDispatch COM contract for six read/write default settings: a temporary directory
 * string, a memory threshold and flags, a dithering method, and integer X and Y resolutions.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RalteRex
{
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [ComVisible(true)]
   [Guid("0165026A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IRasterDefaults
   {
      [DispId(1)]
      string TemporaryDirectory { set; get; }

      [DispId(2)]
      RasterMemoryThreshold MemoryThreshold { set; get; }

      [DispId(3)]
      RasterMemoryFlags MemoryFlags { set; get; }

      [DispId(4)]
      RasterDitheringMethod DitheringMethod { set; get; }

      /// <summary>
      /// The Y resolution comes first, with DispId 5, and X follows with 6.
      /// </summary>
      [DispId(5)]
      int YResolution { set; get; }

      [DispId(6)]
      int XResolution { set; get; }
   }
}
