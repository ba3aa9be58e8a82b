/*
 * Exposes YUV layout settings to IDispatch clients. It has six read-only planar ordering values,
 * the settable Planar, Range, MacroPixel and Mask, and four ints VV, VH, UV and UH. It also has an
 * Offsets index property paired with OffsetsCount.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
   // <summary>Interface ConversionYuvParameters</summary>   

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("0165010A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IConversionYuvParameters
   {
      /// <summary>
      /// The six Planar* getters cover each ordering of the letters Y, U and V. None has a setter,
      /// so clients can only read them.
      /// </summary>
      [DispId(1)]
      int PlanarYuv { get; }
      
      [DispId(2)]
      int PlanarYvu { get; }
      
      [DispId(3)]
      int PlanarUyv { get; }
      
      [DispId(4)]
      int PlanarUvy { get; }
      
      [DispId(5)]
      int PlanarVyu { get; }
      
      [DispId(6)]
      int PlanarVuy { get; }
      
      [DispId(7)]
      bool Planar { get; set; }

      [DispId(8)]
      ConversionYuvRange Range { get; set; }

      [DispId(9)]
      int MacroPixel { get; set; }

      /// <summary>
      /// Offsets has no setter, so clients cannot replace the object it returns. Its companion
      /// OffsetsCount is bound at DispId 18, after ToString.
      /// </summary>
      [DispId(10)]
      IInt32IndexProperty Offsets { [DispId(10)] get; }

      [DispId(11)]
      int VV { get; set; }

      [DispId(12)]
      int VH { get; set; }

      [DispId(13)]
      int UV { get; set; }

      [DispId(14)]
      int UH { get; set; }

      [DispId(15)]
      ConversionYuvMaskFlags Mask { get; set; }

      [DispId(16)]
      ConversionYuvParameters Empty 
      { 
         [DispId(16)]
            get; 
      }
      
      /// <summary>
      /// Declaring ToString here gives it DispId 17, so it can be called through IDispatch.
      /// </summary>
      [DispId(17)]
      string ToString();

      /// <summary>
      /// Index property for Offsets
      /// </summary>
      [DispId(18)]
      int OffsetsCount { get; set; }
   }
}
