using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using RalteRex;
using Leadtools.ImageOptimization;
namespace VALNODEXImageOptimizationInterop
{
	/// <summary>
	/// COM-visible wrapper around the library optimization options. Property access forwards to the
	/// wrapped object.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgOptimization.ImgOptOpts"), Guid("0165111F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public class ImageOptimizerOptions : RalteRex.ObjectSafety, IImageOptimizerOptions
	{
		private Leadtools.ImageOptimization.ImageOptimizerOptions _theObject;

		/// <summary>
		/// The parameterless constructor leaves _theObject null. Every property below, and any use
		/// as options in OptimizeBuffer or OptimizeDirectory, then throws. Usable instances come
		/// from Default or from the internal constructor.
		/// </summary>
		public ImageOptimizerOptions()
		{
		}

		internal ImageOptimizerOptions(Object theObject)
		{
			_theObject = (Leadtools.ImageOptimization.ImageOptimizerOptions) theObject;
		}
		
		public virtual Object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageOptimization.ImageOptimizerOptions) value;
			}
		}
		
		/// <summary>
		/// Indicates the method to pick the colors in the palette during quantization.
		/// <para>This property tells the engine which method to use to pick the color in the palette from the colors in the bitmap after the colors were reduced. This property can be set to true to pick the exact colors in the bitmap or to false to use the closest color available in the new palette.</para>
		/// </summary>
		[DispId(1)]
		bool IImageOptimizerOptions.PickSamePalette
		{
		get
		{
			return _theObject.PickSamePalette;
		}		set
		{
				_theObject.PickSamePalette = value;
			}		}
		
		/// <summary>
		/// Max distance to join colors together.
		/// <para>This value indicates the max distance between colors to join them together. This value is from 0 through 255. If the value is 1 colors that are 1 away will be combined together into one color.</para>
		/// </summary>
		[DispId(2)]
		int IImageOptimizerOptions.Distance
		{
		get
		{
			return _theObject.Distance;
		}		set
		{
				// The value is passed to the library unchecked. The documented range is 0 through
				// 255.
				_theObject.Distance = value;
			}		}
		
		/// <summary>
		/// The percent of color optimization [the parameter is represented by the h value].
		/// <para>This value is from 0 through 10 (0% through 100%). Note that this value is only used when Distance is greater than zero. This value is the percent of total colors optimized (h) before doing reduction of the palette. This only applies when the output file format bits/pixel is 4 or 8 (black and white, gray scale, and RGB). When output format is 1 bits or 24 bits (JPEG, JPEG 2000, TIF, etc.) this value has no affect. Example: for an 8-bit image with 187 colors, the max colors to reduce to is 256... meaning a percent of 10 would give 25 (256 * 0.10) colors of optimization which would reduce the unique colors to 162 (187 - 25) colors optimized, a percent of 50 would produce 128 (256 * 0.50) colors of optimization which would reduce the unique colors to 59 (187 - 128) colors optimized, a percent of 100 would produce 256 colors of optimization which would reduce unique colors to 1 (187 - 256) - the image will be black - so internally it will be reset to 187 - 64, 123 colors of optimization. Another example: for a 1-bit image with 67 colors, the max colors to reduce to is 2... a percent of 10 would give 0 colors of optimization (integer round-off) which would reduce the unique colors to 67. a percent of 50 would give 1 color of optimization which would reduce the unique colors to 66, a percent of 100 would give 2 colors of optimization which would reduce unique colors to 65. These values are only the amount of colors that are optimized not overall compression... they will have to be calculated by the application.</para>
		/// </summary>
		[DispId(3)]
		int IImageOptimizerOptions.Percent
		{
		get
		{
			return _theObject.Percent;
		}		set
		{
				// The value is passed unchecked. The documented range is 0 through 10, in steps of
				// 10 percent. Example from the docs: for an 8-bit image with 187 colors, 10
				// percent removes 256 * 0.10 = 25 colors, leaving 162.
				_theObject.Percent = value;
			}		}
		
		/// <summary>
		/// JPEG color space.
		/// <para>This value indicates the color space to save the JPEG image with. JpegColorSpace is ignored if the output format is not JPEG or if the file is not JPEG.</para>
		/// </summary>
		[DispId(4)]
		 VALNODEXImageOptimizationInterop.ImageOptimizerJpegColorSpace IImageOptimizerOptions.JpegColorSpace
		{
		get
		{
			// Both enum casts rely on the interop and library enums sharing numeric values.
			return (VALNODEXImageOptimizationInterop.ImageOptimizerJpegColorSpace) _theObject.JpegColorSpace;
		}		set
		{
				_theObject.JpegColorSpace = (Leadtools.ImageOptimization.ImageOptimizerJpegColorSpace) value;
			}		}
		
		/// <summary>
		/// PNG quality factor.
		/// <para>This value indicates the quality factor to save for the final PNG image. The quality factor indicates how many quantization filters are performed with the save. The default value is 333. The allowable range is from 0 through 1,000. The max is inclusive. If this value is 0, no filter will be added. If this value is 1 through 500, only the errors filter will be added. If this value is 501 through 1,000, both upper left and upper right filters are performed.</para>
		/// </summary>
		[DispId(5)]
		int IImageOptimizerOptions.PngQualityFactor
		{
		get
		{
			return _theObject.PngQualityFactor;
		}		set
		{
				// The range is 0 through 1000. A value of 0 adds no filter, 1 through 500 adds the
				// errors filter, and 501 through 1000 adds both upper filters.
				_theObject.PngQualityFactor = value;
			}		}
		
		/// <summary>
		/// JPEG quality factor.
		/// <para>This value indicates the quality factor to save for the final JPEG image. The quality factor indicates a JPEG quality factor. The default value is 75. The allowable range is from 0 to 100, inclusive. Note that this options only should work if the process actually is going to save a JPEG image, otherwise it has no meaning.</para>
		/// </summary>
		[DispId(6)]
		int IImageOptimizerOptions.JpegQualityFactor
		{
		get
		{
			return _theObject.JpegQualityFactor;
		}		set
		{
				// The range is 0 through 100. It only affects JPEG output.
				_theObject.JpegQualityFactor = value;
			}		}
		
		/// <summary>
		/// Default options for optimization.
		/// </summary>
		[DispId(7)]
		 VALNODEXImageOptimizationInterop.ImageOptimizerOptions IImageOptimizerOptions.Default
		{
		get
		{
				// Each read returns a new wrapper around the library's Default options, which is
				// the usual way for COM callers to get a usable options object.
				return new VALNODEXImageOptimizationInterop.ImageOptimizerOptions(Leadtools.ImageOptimization.ImageOptimizerOptions.Default);
			}		}
	}
}
