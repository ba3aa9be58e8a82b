/*
 * Declares the IDispatch-only COM contract for a white point. Late-bound clients read and set
 * XWhite, YWhite and a ConversionWhitePointType, fetch an Empty value and call ToString, each
 * found by its DispId.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
// <summary>Interface ConversionWhitePoint</summary>   
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("0165010C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IConversionWhitePoint
   {

      [DispId(1)]
      double YWhite { get; set; }

      [DispId(2)]
      double XWhite { get; set; }

      [DispId(3)]
      ConversionWhitePointType WhitePoint { get; set; }

      [DispId(4)]
      ConversionWhitePoint Empty 
      { 
         // This accessor repeats DispId 4 from its property, so keep the two numbers equal if
         // either changes.
         [DispId(4)]
            get; 
      }
      
      [DispId(5)]
      string ToString();

   }
}
