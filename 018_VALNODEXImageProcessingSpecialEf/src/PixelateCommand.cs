/*
 * Exposes a pixelate effect to COM clients by holding one Leadtools PixelateCommand and forwarding
 * every IPixelateCommand member to it, so the wrapper keeps no settings of its own. A client
 * creates it through the parameterless constructor and may then call Ctor to replace the held
 * command with one built from explicit arguments. It then adjusts properties and reads
 * RasterCommand to get a FendeNo.IRasterCommand around whichever command is current.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	/// <summary>
	/// The Guid and ProgId are this class's COM identity, and clients registered against them break
	/// if either changes. ClassInterfaceType.None means no class interface is generated, so COM
	/// reaches the members only through IPixelateCommand.
	/// </summary>
	[Guid("016511E0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.PixelateCmd")]
	[ComVisible(true)]
	public class PixelateCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.IPixelateCommand
	{
		Leadtools.ImageProcessing.SpecialEffects.PixelateCommand _theObject;
		public PixelateCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.PixelateCommand();
		}

		/// <summary>
		/// Wraps an existing command. An argument of any other type throws InvalidCastException
		/// here, not on later use.
		/// </summary>
		internal PixelateCommand(Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.PixelateCommand) theObject ;
		}

		public virtual Object TheObject 
		{
			get { return _theObject ; }
			internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.PixelateCommand) value ; }
		}

		#region IPixelateCommand Members

		/// <summary>
		/// Replaces the held command instead of updating it, so settings made before this call are
		/// lost. Flags are converted by numeric value, which relies on both enums using the same
		/// numbers.
		/// </summary>
		void VALNODEXImageProcessingSpecialEffectsInterop.IPixelateCommand.Ctor(int cellWidth, int cellHeight, int opacity, RalteRex.Point centerPoint, VALNODEXImageProcessingSpecialEffectsInterop.PixelateCommandFlags flags)
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.PixelateCommand(cellWidth, cellHeight, opacity, centerPoint.ToPoint(), (Leadtools.ImageProcessing.SpecialEffects.PixelateCommandFlags) flags);
		}

		VALNODEXImageProcessingSpecialEffectsInterop.PixelateCommandFlags VALNODEXImageProcessingSpecialEffectsInterop.IPixelateCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.PixelateCommandFlags)_theObject.Flags;
			}
			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.PixelateCommandFlags)value;
			}
		}

		RalteRex.Point VALNODEXImageProcessingSpecialEffectsInterop.IPixelateCommand.CenterPoint
		{
			get
			{
				return RalteRex.Point.FromPoint(_theObject.CenterPoint);
			}
			set
			{
				_theObject.CenterPoint = value.ToPoint();
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPixelateCommand.Opacity
		{
			get
			{
				return _theObject.Opacity;
			}
			set
			{
				_theObject.Opacity = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPixelateCommand.CellHeight
		{
			get
			{
				return _theObject.CellHeight;
			}
			set
			{
				_theObject.CellHeight = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPixelateCommand.CellWidth
		{
			get
			{
				return _theObject.CellWidth;
			}
			set
			{
				_theObject.CellWidth = value;
			}
		}

		String VALNODEXImageProcessingSpecialEffectsInterop.IPixelateCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.IPixelateCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}
		#endregion
	}
}
