/*
 * Exposes, through COM dispatch, a command that scrambles Rectangle of the input image using an
 * integer Key, with Flags choosing how.
 */
using System;
using System.Runtime.InteropServices;

namespace FendeNo
{
    // Init interface
    [Guid("0165028A-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IScrambleCommand 
    {
      /// <summary>
      /// Ctor takes the rectangle, key and flags in that order, and the three properties change
      /// them one at a time.
      /// </summary>
      [DispId(1)]
      void Ctor(RalteRex.Rectangle rc, int key, ScrambleCommandFlags flags);
      [DispId(3)]
      ScrambleCommandFlags Flags  {get;set;}
      [DispId(4)]
      int Key  {get;set;}
      [DispId(5)]
      RalteRex.Rectangle Rectangle  {get;set;}
      [DispId(6)]
      string ToString();
      [DispId(7)]
      IRasterCommand RasterCommand {get;}
    }
}
