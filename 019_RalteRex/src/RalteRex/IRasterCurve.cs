/*
 * Declares the IDispatch COM contract for a curve made of closing mode, tension, fill mode, type
 * and an indexed point list with a settable count, plus a separate Bezier point list.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Leadtools;

namespace RalteRex
{
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("0165020F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IRasterCurve
   {
      [DispId(2)]
      RasterCurveClose Close { set; get; }
      [DispId(3)]
      double Tension { set; get; }
      [DispId(4)]
      FillMode FillMode { set; get; }

      [DispId(5)]
      IPointsIndexProperty CurvePoints { get; }
      [DispId(6)]
      int CurvePointsCount { set; get; }

      [DispId(7)]
      RasterCurveType Type { set; get; }

      /// <summary>
      /// ToBezierPoints takes and returns nothing; BezierPointsCount, unlike CurvePointsCount, has
      /// no setter.
      /// </summary>
      [DispId(8)]
      void ToBezierPoints();

      [DispId(9)]
      IPointsIndexProperty BezierPoints { get; }
      [DispId(10)]
      int BezierPointsCount { get; }
   }
}
