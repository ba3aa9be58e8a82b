using System;
using System.Drawing.Drawing2D ;

using de.syriRia.Common.Interfaces;
using de.syriRia.Common.IO;

namespace de.syriRia.Common.Drawing
{
	/// <summary>
	/// Colour channel to evaluate; CHANNEL_MASTER covers all channels together.
	/// </summary>
	public enum ChannelConstants
	{
		CHANNEL_MASTER,
		CHANNEL_RED,
		CHANNEL_GREEN,
		CHANNEL_BLUE
	}

	/// <summary>
	/// Flags for general drawing properties.
	/// </summary>
	public enum DrawPropertiesConstants : uint
	{
		/// <summary>
		/// Each option is its own bit, so options are combined with OR; for example OrderedDither |
		/// ScaleToGray gives 0x11.
		/// </summary>
		None = 0x00000,
		/// <summary>
		/// Apply an ordered dither to avoid color blurring.
		/// </summary>
		OrderedDither = 0x00001,
		/// <summary>
		/// Do not use ordered dither. Used to speed up color drawing.
		/// </summary>
		FastPaint = 0x00002,
		/// <summary>
		/// Create an optimal palette for images with more than 8-bits per pixel.
		/// </summary>
		IndexedPaint = 0x00004,
		/// <summary>
		/// Create a dither palette for images with more than 8-bits per pixel.
		/// </summary>
		DitheredPaint = 0x00008,
		/// <summary>
		/// Create a gray scale palette for 16-bit images and higher.
		/// </summary>
		ScaleToGray = 0x00010,
		/// <summary>
		/// Dither color segments when printing.
		/// </summary>
		HalftonePrint = 0x00020,
		/// <summary>
		/// Render black pixels instead of closest colored pixels when
		/// printing in monochrome.
		/// </summary>
		FavorBlack = 0x00040,
		/// <summary>
		/// Try to match colors to the the fixed palette.
		/// </summary>
		FixedPalette = 0x00080,
		/// <summary>
		/// Create a fixed Netscape palette for 16 or greater bit images.
		/// </summary>
		NetscapePalette = 0x00100,
		/// <summary>
		///  Use Floyd-Steinberg algorithm to resample the given pixels.
		/// </summary>
		Resample = 0x00200,
		/// <summary>
		/// Bit 0x400; unlike Resample it has no description here.
		/// </summary>
		Bicubic = 0x00400,
		/// <summary>
		/// Just to reset options
		/// </summary>
		ResetOptions = 0xFFFFFFFF
	}

	/// <summary>
	/// Edge-detection operator to apply; None turns edge detection off.
	/// </summary>
	public enum EdgeDetectionModes
	{
		None,
		Sobel,
		Roberts
	}
}
