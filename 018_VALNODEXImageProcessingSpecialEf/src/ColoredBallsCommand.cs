/*
 * Wraps the library's colored-balls command for COM clients, forwarding each IColoredBallsCommand
 * property to the library object in _theObject. The ball color list is handled in two steps:
 * BallColorsCount allocates a new array of default colors, and BallColors gives indexed access to
 * the current array. Ctor builds a new library object but passes the current ball color array into
 * it, so colors prepared beforehand survive the call, while every other earlier setting is
 * replaced. Single colors cross the boundary as RalteRex.RasterColor and flags by an enum cast.
 */
using System;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	//==========================================================================
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("016511C9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ProgId("VALNODEXImgProcSpecEffcts.ClredBallsCmd")]
	public class ColoredBallsCommand : RalteRex.ObjectSafety, IColoredBallsCommand
	{
		/// <summary>
		/// Owns the ball color array along with the scalar settings; that array survives Ctor only
		/// because Ctor passes it on explicitly.
		/// </summary>
		private Leadtools.ImageProcessing.SpecialEffects.ColoredBallsCommand _theObject;

		//--------------------------------------------------------------------------
		public ColoredBallsCommand()
		{
			// Starts from library defaults, including whatever ball color array the library
			// constructor assigns.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.ColoredBallsCommand();
		}
		//--------------------------------------------------------------------------
		internal ColoredBallsCommand(Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.ColoredBallsCommand) theObject;
		}
		//--------------------------------------------------------------------------
		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.ColoredBallsCommand) value;
			}
		}
		//--------------------------------------------------------------------------
		void IColoredBallsCommand.Ctor(int numberOfBalls, int size, int sizeVariation, int highLightAngle, RalteRex.RasterColor highLightColor, RalteRex.RasterColor backGroundColor, RalteRex.RasterColor shadingColor, int ripple, int ballColorOpacity, int ballColorOpacityVariation, ColoredBallsCommandFlags flags)
		{
			// The ninth argument reads BallColors from the object being replaced, so set
			// BallColorsCount and fill BallColors before calling Ctor. The three color arguments
			// are unwrapped through TheObject and must be non-null.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.ColoredBallsCommand(numberOfBalls, size, sizeVariation, highLightAngle, (Leadtools.RasterColor)highLightColor.TheObject, (Leadtools.RasterColor)backGroundColor.TheObject, (Leadtools.RasterColor)shadingColor.TheObject, ripple, _theObject.BallColors, ballColorOpacity, ballColorOpacityVariation, (Leadtools.ImageProcessing.SpecialEffects.ColoredBallsCommandFlags)flags);
		}
		//--------------------------------------------------------------------------
		RalteRex.IRasterColorIndexProperty IColoredBallsCommand.BallColors
		{
			get
			{
					// Wraps the array current at the time of the read; after BallColorsCount is
					// set, an earlier wrapper still refers to the old array, so fetch BallColors
					// again.
					return new RalteRex.RasterColorIndexProperty(_theObject.BallColors);
			}
		}
		//--------------------------------------------------------------------------
		int IColoredBallsCommand.BallColorsCount
		{
			get
			{
				try
				{
					// If the library object holds no array, this Length access throws
					// NullReferenceException, which the catch does not handle.
					return _theObject.BallColors.Length;
				}
				catch (System.ArgumentException ex)
				{
					// Rethrown as a new ArgumentException with only the message; the original
					// stack trace and parameter name are not kept.
					throw new System.ArgumentException(ex.Message);
				}
			}
			set
			{
				try
				{
					// Replaces the list with a new array of default-initialized colors, discarding
					// the previous entries; for example, setting 5 gives indexes 0 to 4 to be
					// filled through BallColors. A negative count makes the allocation throw
					// OverflowException, which is not caught here.
					_theObject.BallColors = new Leadtools.RasterColor[value];
				}
				catch (System.ArgumentException ex)
				{
					throw new System.ArgumentException(ex.Message);
				}
			}
		}
		//--------------------------------------------------------------------------
		int IColoredBallsCommand.BallColorOpacityVariation
		{
			get
			{
				return _theObject.BallColorOpacityVariation;
			}
			set
			{
				_theObject.BallColorOpacityVariation = value;
			}
		}
		//--------------------------------------------------------------------------
		int IColoredBallsCommand.BallColorOpacity
		{
			get
			{
				return _theObject.BallColorOpacity;
			}
			set
			{
				_theObject.BallColorOpacity = value;
			}
		}
		//--------------------------------------------------------------------------
		ColoredBallsCommandFlags IColoredBallsCommand.Flags
		{
			get
			{
				// Enum-to-enum casts keep the numeric value, so the flag enums match by value, not
				// by name, in both directions.
				return (VALNODEXImageProcessingSpecialEffectsInterop.ColoredBallsCommandFlags)_theObject.Flags;
			}
			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.ColoredBallsCommandFlags)value;
			}
		}
		//--------------------------------------------------------------------------
		int IColoredBallsCommand.Ripple
		{
			get
			{
				return _theObject.Ripple;
			}
			set
			{
				_theObject.Ripple = value;
			}
		}
		//--------------------------------------------------------------------------
		RalteRex.RasterColor IColoredBallsCommand.ShadingColor
		{
			get
			{
					// Each read wraps the current library color in a new RalteRex.RasterColor; the
					// same holds for the background and highlight colors.
					return new RalteRex.RasterColor(_theObject.ShadingColor);
			}
			set
			{
				// Unwraps by casting TheObject; a null value throws before anything is stored.
				_theObject.ShadingColor = (Leadtools.RasterColor)value.TheObject;
			}
		}
		//--------------------------------------------------------------------------
		RalteRex.RasterColor IColoredBallsCommand.BackGroundColor
		{
			get
			{
					return new RalteRex.RasterColor(_theObject.BackGroundColor);
			}
			set
			{
				_theObject.BackGroundColor = (Leadtools.RasterColor)value.TheObject;
			}
		}
		//--------------------------------------------------------------------------
		RalteRex.RasterColor IColoredBallsCommand.HighLightColor
		{
			get
			{
					return new RalteRex.RasterColor(_theObject.HighLightColor);
			}
			set
			{
				_theObject.HighLightColor = (Leadtools.RasterColor)value.TheObject;
			}
		}
		//--------------------------------------------------------------------------
		int IColoredBallsCommand.HighLightAngle
		{
			get
			{
				return _theObject.HighLightAngle;
			}
			set
			{
				_theObject.HighLightAngle = value;
			}
		}
		//--------------------------------------------------------------------------
		int IColoredBallsCommand.SizeVariation
		{
			get
			{
				return _theObject.SizeVariation;
			}
			set
			{
				_theObject.SizeVariation = value;
			}
		}
		//--------------------------------------------------------------------------
		int IColoredBallsCommand.Size
		{
			get
			{
				return _theObject.Size;
			}
			set
			{
				_theObject.Size = value;
			}
		}
		//--------------------------------------------------------------------------
		int IColoredBallsCommand.NumberOfBalls
		{
			get
			{
				return _theObject.NumberOfBalls;
			}
			set
			{
				// Integer settings are forwarded with no range check in this wrapper.
				_theObject.NumberOfBalls = value;
			}
		}
		//--------------------------------------------------------------------------
		string IColoredBallsCommand.ToString()
		{
			// Reached only through IColoredBallsCommand; ToString on the class type still gives
			// Object.ToString.
			return _theObject.ToString();
		}
		//--------------------------------------------------------------------------
		FendeNo.IRasterCommand IColoredBallsCommand.RasterCommand
		{
			get
			{
					// A wrapper taken before a later Ctor call keeps the object that was replaced.
					return new FendeNo.RasterCommand(this.TheObject);
			}
		}
	}
}
