/*
 * Defines the late-bound interface of a command that combines SourceRectangle into
 * DestinationImage at the points held in DestinationPoints, with Flags shaping the result.
 */
using System;
using System.Runtime.InteropServices;

namespace FendeNo
{
    // Init interface
    [Guid("01650280-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface ICombineWarpCommand 
    {
      [DispId(1)]
      void Ctor(RalteRex.RasterImage destinationImage, RalteRex.Rectangle sourceRectangle, CombineWarpCommandFlags flags);
      [DispId(3)]
      CombineWarpCommandFlags Flags  {get;set;}
      [DispId(4)]
      RalteRex.Rectangle SourceRectangle  {get;set;}
      [DispId(5)]
      RalteRex.RasterImage DestinationImage  {get;set;}
      [DispId(6)]
      string ToString();
      [DispId(7)]
      void GetDestinationPoints();
      [DispId(8)]
      void SetDestinationPoints();
      /// <summary>
      /// Only the index property object is returned. DestinationPointsCount sets how many points it
      /// holds, and GetDestinationPoints and SetDestinationPoints take no arguments, so they can
      /// only act on that stored list.
      /// </summary>
      [DispId(9)]
      RalteRex.IPointsIndexProperty DestinationPoints {get;}
      [DispId(10)]
      int DestinationPointsCount  {get;set;}
      [DispId(11)]
      IRasterCommand RasterCommand {get;}
    }
}
