/*
 * Holds three image layers, pre-opacity, opacity and color, for IDispatch-only COM clients, each a
 * RasterImage paired with a CompositeJpxImageFormat whose one listed value is J2k.
 */
using System;
using System.Runtime.InteropServices;

namespace SelnoFen
{
   [Guid("0165038F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface ICompositeJpxImages
   {
      /// <summary>
      /// Each format's DispId comes just before its image's DispId, so the pairs are 1 and 2, 3 and
      /// 4, and 5 and 6.
      /// </summary>
      [DispId(1)]
      CompositeJpxImageFormat PreOpacityFormat { [DispId(1)] get; [DispId(1)] set; }
      [DispId(2)]
      RalteRex.RasterImage PreOpacityImage { [DispId(2)] get; [DispId(2)] set; }
      [DispId(3)]
      CompositeJpxImageFormat OpacityFormat { [DispId(3)] get; [DispId(3)] set; }
      [DispId(4)]
      RalteRex.RasterImage OpacityImage { [DispId(4)] get; [DispId(4)] set; }
      [DispId(5)]
      CompositeJpxImageFormat ColorFormat { [DispId(5)] get; [DispId(5)] set; }
      [DispId(6)]
      RalteRex.RasterImage ColorImage { [DispId(6)] get; [DispId(6)] set; }
   }
}
