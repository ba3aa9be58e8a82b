/*
 * Declares the IDispatch COM contract for a color with H, S, V and Reserved bytes, built from
 * three ints or from a RasterColor and convertible back to RasterColor.
 */
using System;
using System.Runtime.InteropServices;

namespace RalteRex
{
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]   
   [ComVisible(true)]
   [Guid("01650207-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IRasterHsvColor
   {
      [DispId(1)]
      void Ctor(int h, int s, int v);

      [DispId(2)]
      void Ctor(RasterColor color);
      
      [DispId(3)]
      byte Reserved { set; get; }
      [DispId(4)]
      byte V { set; get; }
      [DispId(5)]
      byte S { set; get; }
      [DispId(6)]
      byte H { set; get; }

      /// <summary>
      /// Empty returns nothing here, unlike IRasterColor.Empty, which returns a RasterColor.
      /// </summary>
      [DispId(7)]
      void Empty();

      [DispId(8)]
      void FromRasterColor(RasterColor color);

      [DispId(9)]
      RasterColor ToRasterColor();
   }
}
