/*
 * Declares the COM-visible contracts for image color commands: two IDispatch interfaces and a set
 * of option enums. Their fixed Guids and DispIds are what late-bound COM clients bind to. Each
 * interface exposes a string form of its command and an IRasterCommand property.
 * ISwapColorsCommand also offers a Ctor method and a Type property taking SwapColorsCommandType.
 * The numeric enum values are part of that contract too.
 */
using System;
using System.Drawing.Imaging;
using Leadtools;
using Leadtools.ImageProcessing.Color;
using FendeNo;

namespace AlvoRia
{
	[System.Runtime.InteropServices.Guid("0165015F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IStretchIntensityCommand
	{
		/// <summary>
		/// The new modifier hides object.ToString, so the string form is published as a dispatch
		/// member with id 1.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		new String ToString();

		[System.Runtime.InteropServices.DispId(2)]
		IRasterCommand RasterCommand {get;} 
	}

    /// <summary>
    /// Interface for SwapColorsCommand
    /// </summary>
	[System.Runtime.InteropServices.Guid("01650160-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public interface ISwapColorsCommand
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type">The SwapColorsCommandType.</param>
		[System.Runtime.InteropServices.DispId(1)]
		void Ctor (SwapColorsCommandType type);

        /// <summary>The SwapColorsCommandType</summary> 
		[System.Runtime.InteropServices.DispId(2)]
		SwapColorsCommandType Type {get;set;}

        /// <summary>
        /// Returns the SwapColorsCommand object as a string
        /// </summary>
        /// <returns>The command as a string.</returns>
		[System.Runtime.InteropServices.DispId(3)]
		new String ToString();

		/// <summary>
		/// Dispatch id 4 follows Ctor, Type and ToString at ids 1 to 3; late-bound callers bind to
		/// these ids, so renumbering would break them.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		IRasterCommand RasterCommand {get;} 
	}

    /// <summary>
    /// Indentify which pixels are to be analyzed for their range of intensity.
    /// </summary>
	[System.Runtime.InteropServices.Guid("01652082-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum IntensityDetectCommandFlags 
	{
        /// <summary>Analyze all pixels.</summary>
        /// <value>0</value>
		Master = 0,
		/// <summary>
		/// Red, Green and Blue sit in separate bits (1, 16 and 256), while Master is 0 and sets
		/// none of them.
		/// </summary>
		Red = 1,
		Green = 16,
		Blue = 256,
	}

	[System.Runtime.InteropServices.Guid("01652083-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum LightControlCommandType 
	{
		/// <summary>
		/// The values are distinct powers of two: 1, 2 and 4.
		/// </summary>
		Rgb = 1,
		Yuv = 2, 
		Gray = 4,
	}

	[System.Runtime.InteropServices.Guid("01652084-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum MathematicalFunctionCommandType 
	{
		Square = 0,
		Logarithm = 1,
		SquareRoot = 2,
		Sine = 3,
		Cosine = 4,
	}

	[System.Runtime.InteropServices.Guid("01652085-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum RemapIntensityCommandFlags 
	{
		/// <summary>
		/// Master through Blue are the sequential values 0 to 3, while ChangeHighBit (16) and
		/// Normal (256) lie above them, so Blue plus ChangeHighBit gives 19 without overlap.
		/// </summary>
		Master = 0,
		Red = 1,
		Green = 2,
		Blue = 3,
		ChangeHighBit = 16,
		Normal = 256,
	}

	[System.Runtime.InteropServices.Guid("01652086-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum SampleTargetCommandFlags 
	{
		/// <summary>
		/// None through Rgb fill the low values 0 to 4; Low, Mid and High use the next bits as 16,
		/// 32 and 48, so High numerically equals Low and Mid combined.
		/// </summary>
		None = 0,
		Red = 1,
		Green = 2,
		Blue = 3,
		Rgb = 4,
		Low = 16,
		Mid = 32,
		High = 48,
	}

    /// <summary>
    /// Defines the conversion type.
    /// </summary>
	[System.Runtime.InteropServices.Guid("01652087-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum SegmentCommandFlags 
	{
		None = 0,
		Rgb = 1,
		Y = 2,
		U = 3,
		V = 4,
		Uv = 5,
		/// <summary>
		/// NgtvUv is 16, above the sequential values 0 to 5.
		/// </summary>
		NgtvUv = 16,
	}

    /// <summary>
    /// These are the colors which you may select to adjust
    /// </summary>
    [System.Runtime.InteropServices.Guid("01652088-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum SelectiveCommandColorTypes 
	{
		/// <summary>
		/// The values run sequentially from 0 to 8, one for each adjustable color.
		/// </summary>
		Red = 0,
		Yellow = 1,
		Green = 2,
		Cyan = 3,
		Blue = 4,
		Magenta = 5,
		White = 6,
		Neutral = 7,
		Black = 8
	}
 
	[System.Runtime.InteropServices.Guid("01652089-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum SwapColorsCommandType 
	{
		/// <summary>
		/// Each value is its own power of two, from 1 up to 16.
		/// </summary>
		RedGreen = 1,
		RedBlue = 2,
		GreenBlue = 4,
		RedGreenBlueRed = 8,
		RedBlueGreenRed = 16
	}
}
