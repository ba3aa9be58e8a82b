#pragma warning disable 1591

using RalteRex;
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace FendeVio
{
   //--ConversionColorFormat---------------------------------------
   // Color Formats

   [ComVisible(true)]
   [Guid("01652037-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum ConversionColorFormat : int
   {
      //values should not be changed to keep backward compatibility since they are saved in setup files
      Rgb = 0, //Red Green Blue
      Yuv = 1, //Luminance Chrominance (Encoded CRCB-CBCR)
      Cmyk = 2, //Cyan Magenta Yellow Black
      Hsv = 3, //Hue Saturation Value
      Hls = 4, //Hue Lightness Saturation Value
      Yiq = 5, //Luminance (In-Phase - Quadrature)
      Cmy = 6, //Cyan Magenta Yellow
      Lab = 7, //CIE-LAB Lightness A* B*
      Xyz = 8, //CIE-XYZ Color Space
      Yuy2 = 9, //YUY2 Color Space
      Yvu9 = 10, //YVU9 Color Space
      Ycck = 11, //Y Cb Cr K Cr x Cb x
      Bgr = 12,   //Blue Green Red

      /// <summary>
      /// Y41p, Uyvy and Ycc continue the contiguous run after Bgr, so numbers already stored for
      /// earlier formats keep their meaning.
      /// </summary>
      Y41p = 13,
      Uyvy = 14,
      Ycc = 15,

      /// <summary>
      /// Ihs sits at 128, outside the contiguous 0-15 run, so these values cannot be used as a
      /// dense index.
      /// </summary>
      Ihs = 128,//IHS - Intensity Hue and Saturation
   }


   //--ConversionYuvRange---------------------------------------
   //Yuv Color List

   [ComVisible(true)]
   [Guid("0165203A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum ConversionYuvRange : int
   {
      UseFull = 0,    // 0-255
      Use16_240 = 1  // 16-240
   }

   //--ConversionCmykMask---------------------------------------
   [ComVisible(true)]
   [Guid("0165203C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum ConversionCmykMask : int
   {
      /// <summary>
      /// Gcr is a single bit, so the mask can be tested with a bitwise AND even though it is the
      /// only member.
      /// </summary>
      Gcr = 0x00000001

   }

   // --ConversionYuvMask---------------------------------------
   [ComVisible(true)]
   [Guid("0165203B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum ConversionYuvMaskFlags : int
   {
      /// <summary>
      /// Each member below is a distinct bit, so they combine with OR; for example Uh | Range gives
      /// 0x41.
      /// </summary>
      None = 0x00000000,
      Uh = 0x00000001,
      Uv = 0x00000002,
      Vh = 0x00000004,
      Vv = 0x00000008,
      Offsets = 0x00000010,
      MacroPixel = 0x00000020,
      Range = 0x00000040,
   }

   //--ConversinLabMask---------------------------------------

   [ComVisible(true)]
   [Guid("01652039-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum ConversionLabMaskFlags : int
   {
      /// <summary>
      /// There is one offset bit and one range bit per channel, named like the LOffset, LRange,
      /// AOffset, ARange, BOffset and BRange properties of IConversionLabParameters.
      /// </summary>
      None = 0x00000000,
      LOffset = 0x00000001,
      LRange = 0x00000002,
      AOffset = 0x00000004,
      ARange = 0x00000008,
      BOffset = 0x00000010,
      BRange = 0x00000020,
   }

   //--ConversionMethodFlags---------------------------------------
   [ComVisible(true)]
   [Guid("01652038-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum ConversionMethodFlags : int
   {
      /// <summary>
      /// The Use values and the Change values overlap bit for bit, so ChangeActiveMethod equals
      /// UseBuiltIn and a value alone cannot show which group is meant; Enum.ToString may print
      /// either name.
      /// </summary>
      None = 0x00000000,
      UseBuiltIn = 0x00000001,
      UseIcc = 0x00000002,
      UseCustomIcc = 0x00000004,
      UseEmulationTables = 0x00000008,
      UseCustomEmulationTables = 0x00000010,
      UseAuto = 0x00000020,
      /// <summary>
      /// UseAll is the OR of the six Use bits: 0x01+0x02+0x04+0x08+0x10+0x20 = 0x3F (63).
      /// </summary>
      UseAll = 0x0000003F,

      ChangeActiveMethod = 0x00000001,
      ChangeCustomProfiles = 0x00000002,
      ChangeWhitePoint = 0x00000004,
      ChangeEmulationTables = 0x00000008,
      ChangeCmyk = 0x00000010,
      ChangeYuv = 0x00000020,
      ChangeLab = 0x00000040,
      /// <summary>
      /// ChangeAll is the OR of the seven Change bits: 0x01 through 0x40 sum to 0x7F (127).
      /// </summary>
      ChangeAll = 0x0000007F
   }


   //-ConversionWhitePoint
   [ComVisible(true)]
   [Guid("0165203D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum ConversionWhitePointType : int
   {
      /// <summary>
      /// Custom is 0, and each named point uses the number in its name as its value.
      /// </summary>
      Custom = 0,
      /// <summary>
      /// Default is the same value as D50, so the two names compare equal and either may be
      /// printed.
      /// </summary>
      Default = 50,
      D50 = 50,   //5000K  Early Morning, Late Afternoon
      D55 = 55,  //5500K  Mid afternoon

      D65 = 65,   //6500K  Midday
      D75 = 75,  //7500K  Cloudy
      D93 = 93   //9300K  Clear Blue Skies
   }

   //-----------------------------------------
   // Interfaces
   //-----------------------------------------

   [ComVisible(true)]
   [Guid("01650108-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IConversionParameters
   {

      /// <summary>
      /// DispIds are the numbers late-bound clients call by, so each property must keep its number
      /// when this interface is edited.
      /// </summary>
      [DispId(2)]
      int Quantization
      {
         get;
         set;
      }

      [DispId(3)]
      ConversionMethodFlags Method
      {
         get;
         set;
      }

      [DispId(4)]
      ConversionLabParameters LabParameters
      {
         get;
         set;
      }

      [DispId(5)]
      ConversionYuvParameters YuvParameters
      {
         get;
         set;
      }

      [DispId(6)]
      ConversionCmykParameters CmykParameters
      {
         get;
         set;
      }

      [DispId(7)]
      string DestinationInputTable
      {
         get;
         set;
      }

      /// <summary>
      /// The profile data is read-only here as an indexed byte property, while its count is a
      /// separate settable property at DispId 15 for output and 16 for input.
      /// </summary>
      [DispId(8)]
      IByteIndexProperty OutputProfileData
      {
         get;
      }

      [DispId(9)]
      string OutputProfile
      {
         get;
         set;
      }

      [DispId(10)]
      IByteIndexProperty InputProfileData
      {
         get;
      }

      [DispId(11)]
      string InputProfile
      {
         get;
         set;
      }

      [DispId(12)]
      ConversionWhitePoint WhitePoint
      {
         get;
         set;
      }


      [DispId(13)]
      ConversionMethodFlags ActiveMethod
      {
         get;
         set;
      }

      /// <summary>
      /// Because of new, ToString is declared on the interface, so dispatch clients reach it under
      /// its own DispId.
      /// </summary>
      [DispId(14)]
      new string ToString();

      [DispId(15)]
      int OutputProfileDataCount
      {
         get;
         set;
      }

      [DispId(16)]
      int InputProfileDataCount
      {
         get;
         set;
      }
   }


   /// <summary>
   /// This interface holds the CMYK conversion settings: a mask of ConversionCmykMask bits, a GCR
   /// level and an Empty instance, with DispIds starting at 1.
   /// </summary>
   [ComVisible(true)]
   [Guid("0165010B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IConversionCmykParameters
   {
      [DispId(1)]
      ConversionCmykMask Mask
      {
         get;
         set;
      }


      [DispId(2)]
      int GcrLevel
      {
         get;
         set;
      }

      /// <summary>
      /// Empty returns the concrete ConversionCmykParameters type, not this interface.
      /// </summary>
      [DispId(3)]
      ConversionCmykParameters Empty
      {
         get;
      }

      [DispId(4)]
      new string ToString();

   }

   /// <summary>
   /// Lab properties list each channel's range before its offset, B first, so DispIds 1-6 run
   /// through B, A and then L.
   /// </summary>
   [ComVisible(true)]
   [Guid("01650109-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IConversionLabParameters
   {
      [DispId(1)]
      int BRange
      {
         get;
         set;
      }

      [DispId(2)]
      int BOffset
      {
         get;
         set;
      }


      [DispId(3)]
      int ARange
      {
         get;
         set;
      }

      [DispId(4)]
      int AOffset
      {
         get;
         set;
      }


      [DispId(5)]
      int LRange
      {
         get;
         set;
      }

      [DispId(6)]
      int LOffset
      {
         get;
         set;
      }

      [DispId(7)]
      ConversionLabMaskFlags Mask
      {
         get;
         set;
      }

      [DispId(8)]
      ConversionLabParameters Empty
      {
         get;
      }

      [DispId(9)]
      new string ToString();

   }
}

#pragma warning restore 1591
