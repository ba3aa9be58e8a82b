/*
 * Declares the late-bound COM contract for a color with A, R, G, B and Reserved bytes, empty and
 * reserved flags, and conversions between packed ints and RasterColor. Callers binding through
 * IDispatch find each member by its DispId, so renumbering or reusing a number breaks them.
 */
using System;
using System.Runtime.InteropServices;

namespace RalteRex
{
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [ComVisible(true)]
   [Guid("01650206-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IRasterColor
   {
      [DispId(1)] byte MaximumComponent { get; }
      [DispId(2)] byte MinimumComponent { get; }
      [DispId(3)] byte ReservedColor { get; }
      [DispId(4)] byte EmptyColor { get; }

      /// <summary>
      /// COM has no overloading, so late-bound callers tell the three Ctor overloads apart only by
      /// their DispIds 5, 6 and 7.
      /// </summary>
      [DispId(5)]
      void Ctor(RasterColor color);
      [DispId(6)]
      void Ctor(int alpha, int red, int green, int blue);
      [DispId(7)]
      void Ctor(int red, int green, int blue);

      [DispId(8)] bool IsEmptyColor { get; set; }
      [DispId(9)] bool IsReservedColor { get; set; }

      [DispId(10)] byte Reserved { get; set; }
      [DispId(11)] byte B { get; set; }
      [DispId(12)] byte G { get; set; }
      [DispId(13)] byte R { get; set; }
      [DispId(14)] byte A { get; set; }

      [DispId(15)]
      void FromGdiPlusColor(RasterColor color);
      [DispId(16)]
      void FromArgb(int argb);
      [DispId(17)]
      void FromRgb(int rgb);
      [DispId(18)]
      void FromRgba(int rgba);
      [DispId(19)]
      RasterColor ToGdiPlusColor();

      /// <summary>
      /// The new modifier hides object.ToString so that this member can carry DispId 21 and be
      /// called through IDispatch.
      /// </summary>
      [DispId(20)]
      new string ToString();
      [DispId(21)]
      int ToRgb();
      [DispId(22)]
      int ToArgb();
      [DispId(23)]
      int ToRgba();

      [DispId(24)]
      RasterColor Empty();
   }
}
