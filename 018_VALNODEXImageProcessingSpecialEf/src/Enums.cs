/*
 * Declares the option values that COM clients pass to the effect commands in this namespace, each
 * enum exported with a fixed GUID so its type-library identity stays stable. Most "Flags" enums
 * pack several separate choices into their own bit ranges: a small value in the low bits, then 16
 * or 32, then 256 and up. One member from each range can be OR'ed into a single value. Members
 * that share a value are the zero defaults of different ranges, so a value of 0 selects all of
 * them at once.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{   
   [ComVisible(true)]
   [Guid("016520D6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum LensFlareCommandType
   {
		Type1     = 0,
		Type2     = 1,
		Type3     = 2,
   }

   [ComVisible(true)]
   [Guid("016520D7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum LightCommandType
   {
		Spot,
		Directional,
   }

   [ComVisible(true)]
   [Guid("016520D8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum ShadowCommandAngle
   {
		/// <summary>
		/// Values are implicit, 0 to 7 in declaration order, so inserting or reordering a member
		/// renumbers every later direction seen by COM callers.
		/// </summary>
		East,
		NorthEast,
		North,
		NorthWest,
		West,
		SouthWest,
		South,
		SouthEast,
   }

   [ComVisible(true)]
   [Guid("016520D9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum MosaicTilesCommandFlags
   {
		/// <summary>
		/// ShadowFlat and Cartesian are both 0, the defaults of two different ranges. Enum.ToString
		/// on 0 may return either name.
		/// </summary>
		ShadowFlat = 0,
		Cartesian  = 0,
		Polar      = 1,

		ShadowRGB = 16,
		ShadowGray = 32,
   }

   [ComVisible(true)]
   [Guid("016520DA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum NoiseLayoutType
   {
		PF_Pure        = 0,
		PF_Circle      = 0,
		PF_Combine     = 1,
		PF_Difference  = 2,
		PF_Line        = 0x10,
		PF_Random      = 0x20,
   }

   [ComVisible(true)]
   [Guid("016520DB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum PerspectiveCommandType
   {
		/// <summary>
		/// No member is 0, so a default-initialized value of this type matches no named member.
		/// </summary>
		Image   = 1,
		Color   = 2
   }

   [ComVisible(true)]
   [Guid("016520DC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum PixelateCommandFlags
   {
		/// <summary>
		/// Four ranges: 0 to 2, 16/32, 256/512 and 1024/2048, one member taken from each. For
		/// example, Average | Radial | WidthPeriod | HeightFrequency = 2 + 32 + 512 + 1024 = 1570.
		/// </summary>
		Maximum         = 0,
		Minimum         = 1,
		Average         = 2,

		Rectangle       = 16,
		Radial          = 32,

		WidthFrequency  = 256,
		WidthPeriod     = 512,
		HeightFrequency = 1024,
		HeightPeriod    = 2048
   }

   [ComVisible(true)]
   [Guid("016520CF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum PlaneCommandFlags
   {
		None     = 0,
		Color    = 1,
		NoChange = 2,
		Left     = 16,
		Right    = 32,
		Up       = 64,
		Down     = 128
   }

   [ComVisible(true)]
   [Guid("016520DD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum PlasmaCommandFlags
   {
		Hue         = 0,
		Vertical    = 0,
		Horizontal  = 1,
		Diagonal    = 2,
		Cross       = 3,
		Circular    = 4,
		Random1     = 5,
		Random2     = 6,
		Rgb1        = 16,
		Rgb2        = 32,
		/// <summary>
		/// CustomColor equals Rgb1 | Rgb2 (16 + 32 = 48), so this range is a two-bit field. Testing
		/// (value &amp; Rgb1) != 0 is also true for CustomColor.
		/// </summary>
		CustomColor = 48
   }
	
   [ComVisible(true)]
   [Guid("016520DE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum PointillistCommandFlags
   {
		None            = 0,
		BackGroundImage = 1,
		BackGroundColor = 2,
		Sticker         = 16,
		Point           = 32
   }
   
   [ComVisible(true)]
   [Guid("016520DF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum PolarCommandFlags
   {
		Color        = 0,
		CartToPolar  = 0,
		Repeat       = 1,
		NoChange     = 2,
		PolarToCart  = 0x10
   }
   
   [ComVisible(true)]
   [Guid("016520E0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum PunchCommandFlags
   {
		Rotate      = 0,
		Color       = 0,
		Repeat      = 1,
		NoChange    = 2,
		WithoutRotate = 0x10
   }
  
   [ComVisible(true)]
   [Guid("016520E1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum PuzzleEffectCommandFlags
   {
		None      = 0,
		Border    = 1,
		Shuffle   = 2,
		Size      = 16,
		Count     = 32,
		Resize    = 0x100
   }
	
   [ComVisible(true)]
   [Guid("016520E2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RadialWaveCommandFlags
   {
		Period       = 0,
		Color        = 0,
		Repeat       = 1,
		NoChange     = 2,
		Frequency    = 16
   }
   
   [ComVisible(true)]
   [Guid("016520E3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RingEffectCommandFlags
   {
		Color        = 0,
		Repeat       = 1,
		NoChange     = 2,
		FixedAngle   = 0x10,
		Radius       = 0x100,
		MaxRadius    = 0x200
   }

   [ComVisible(true)]
   [Guid("016520E4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RippleCommandType
   {
		Color        = 0,
		Repeat       = 1,
		NoChange     = 2
   }
   
   [ComVisible(true)]
   [Guid("016520E5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RomanMosaicCommandFlags
   {
	   Rectangular  = 0,
	   Flat         = 0,
	   Circular     = 1,
	   Both         = 2,
	   ColoredShadow = 16,
	   GrayShadow   = 32
   }

   [ComVisible(true)]
   [Guid("016520E6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum ShadowCommandType
   {
		ColoredShadow = 0,
		GrayShadow    = 1
   }

   [ComVisible(true)]
   [Guid("016520E7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum SphereCommandFlags
   {
	   Rotate         = 0,
	   Color          = 0, 
	   Repeat         = 1,
	   NoChange       = 2,
	   WithoutRotate  = 0x10
   }

   [ComVisible(true)]
   [Guid("016520E8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TunnelCommandFlags
   {
		None        = 0,
		Color       = 1,
		NoChange    = 2,
		WidthAxis   = 16,
		HeightAxis  = 32
   }
   
   [ComVisible(true)]
   [Guid("016520E9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum VignnetCommandFlags
   {
		/// <summary>
		/// Square to Ellipse use 0 to 3 as a counted choice rather than single bits. FillOut (16)
		/// combines with any of them, and Fillin is the 0 default of that bit.
		/// </summary>
		Fillin    = 0,
		Square    = 0,
		Rectangle = 1,
		Circle    = 2,
		Ellipse   = 3,
		FillOut   = 16,
   }
   
   [ComVisible(true)]
   [Guid("016520EA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum WaveCommandFlags
   {
		Color       = 0,
		SinWave     = 0,
		Period      = 0,
		Repeat      = 1,
		NoChange    = 2,
		Frequency   = 16,
		/// <summary>
		/// CosWave, SquareWave and TriangleWave occupy bits 8 and 9 as a two-bit field.
		/// TriangleWave is 256 + 512, so testing one bit alone cannot tell it from CosWave or
		/// SquareWave. Repeat | Frequency | SquareWave = 1 + 16 + 512 = 529.
		/// </summary>
		CosWave     = 256,
		SquareWave  = 512,
		TriangleWave = 768,
   }
   
   [ComVisible(true)]
   [Guid("016520EB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum ZigZagCommandFlags
   {
		RadialWave      = 0,
		Color           = 0,
		Repeat          = 1,
		NoChange        = 2,
		PondRippleWave  = 16
   }

   [ComVisible(true)]
   [Guid("016520EC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum ZoomWaveCommandType
   {
		Color       = 0,
		Repeat      = 1,
		NoChange    = 2,
   }
}
