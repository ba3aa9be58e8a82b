/*
 * Exposes a puzzle effect to COM through one held Leadtools PuzzleEffectCommand, forwarding
 * XBlock, YBlock, Randomize, BorderColor and Flags to it. Nothing is cached here, so a read
 * returns what the Leadtools instance holds. RasterCommand hands that instance to
 * FendeNo.RasterCommand.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	[Guid("016511E7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.PuzzleEffectCmd")]
	[ComVisible(true)]
	public class PuzzleEffectCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.IPuzzleEffectCommand
	{
		Leadtools.ImageProcessing.SpecialEffects.PuzzleEffectCommand _theObject;
		public PuzzleEffectCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.PuzzleEffectCommand();
		}

		internal PuzzleEffectCommand(Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.PuzzleEffectCommand) theObject ;
		}

		public virtual Object TheObject 
		{
			get { return _theObject ; }
			internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.PuzzleEffectCommand) value ; }
		}

		#region IPuzzleEffectCommand Members

		/// <summary>
		/// Unlike the other Ctor methods in this set, this one takes the flags before the color,
		/// matching this Leadtools constructor. xblock and yblock are positional ints, so swapping
		/// them exchanges the two block settings without any error. The old instance and its
		/// settings are discarded.
		/// </summary>
		void VALNODEXImageProcessingSpecialEffectsInterop.IPuzzleEffectCommand.Ctor(int xblock, int yblock, int randomize, VALNODEXImageProcessingSpecialEffectsInterop.PuzzleEffectCommandFlags flags, RalteRex.RasterColor borderColor)
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.PuzzleEffectCommand(xblock, yblock, randomize, (Leadtools.ImageProcessing.SpecialEffects.PuzzleEffectCommandFlags) flags, (Leadtools.RasterColor)borderColor.TheObject);
		}

		/// <summary>
		/// Cast by numeric value both ways, so combinations that are not defined reach the
		/// Leadtools command unchecked.
		/// </summary>
		VALNODEXImageProcessingSpecialEffectsInterop.PuzzleEffectCommandFlags VALNODEXImageProcessingSpecialEffectsInterop.IPuzzleEffectCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.PuzzleEffectCommandFlags)_theObject.Flags;
			}
			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.PuzzleEffectCommandFlags)value;
			}
		}

		/// <summary>
		/// A new RalteRex.RasterColor is made on each read. The setter casts value.TheObject, so a
		/// wrapper around any other type throws InvalidCastException.
		/// </summary>
		RalteRex.RasterColor VALNODEXImageProcessingSpecialEffectsInterop.IPuzzleEffectCommand.BorderColor
		{
			get
			{
				return new RalteRex.RasterColor(_theObject.BorderColor);
			}
			set
			{
				_theObject.BorderColor = (Leadtools.RasterColor)value.TheObject;
			}
		}

		/// <summary>
		/// Passed through unchanged; this wrapper does no range check.
		/// </summary>
		int VALNODEXImageProcessingSpecialEffectsInterop.IPuzzleEffectCommand.Randomize
		{
			get
			{
				return _theObject.Randomize;
			}
			set
			{
				_theObject.Randomize = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPuzzleEffectCommand.YBlock
		{
			get
			{
				return _theObject.YBlock;
			}
			set
			{
				_theObject.YBlock = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPuzzleEffectCommand.XBlock
		{
			get
			{
				return _theObject.XBlock;
			}
			set
			{
				_theObject.XBlock = value;
			}
		}

		String VALNODEXImageProcessingSpecialEffectsInterop.IPuzzleEffectCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.IPuzzleEffectCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}

		#endregion
	}
}
