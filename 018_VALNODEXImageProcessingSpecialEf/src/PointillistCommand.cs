/*
 * Wraps one Leadtools PointillistCommand for COM clients, reading and writing Size, FillColor and
 * Flags on that instance, with colors passing through RalteRex.RasterColor. Ctor rebuilds the
 * instance from those same three values. RasterCommand exposes the current instance as a
 * FendeNo.IRasterCommand.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	[Guid("016511E4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.PtilLstCmd")]
	[ComVisible(true)]
	public class PointillistCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.IPointillistCommand
	{
		/// <summary>
		/// This field is set by the constructors, by Ctor or by the internal TheObject setter, and
		/// every member uses it without a null check.
		/// </summary>
		Leadtools.ImageProcessing.SpecialEffects.PointillistCommand _theObject;
		public PointillistCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.PointillistCommand();
		}

		internal PointillistCommand(Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.PointillistCommand) theObject ;
		}

		public virtual Object TheObject 
		{
			get { return _theObject ; }
			internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.PointillistCommand) value ; }
		}

		#region IPointillistCommand Members

		/// <summary>
		/// Builds a new command from size, fill color and flags, in that order. The fill color must
		/// wrap a Leadtools.RasterColor, or InvalidCastException is thrown before the held instance
		/// is replaced.
		/// </summary>
		void VALNODEXImageProcessingSpecialEffectsInterop.IPointillistCommand.Ctor(int size, RalteRex.RasterColor fillColor, VALNODEXImageProcessingSpecialEffectsInterop.PointillistCommandFlags flags)
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.PointillistCommand(size, (Leadtools.RasterColor) fillColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.PointillistCommandFlags) flags);
		}

		VALNODEXImageProcessingSpecialEffectsInterop.PointillistCommandFlags VALNODEXImageProcessingSpecialEffectsInterop.IPointillistCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.PointillistCommandFlags)_theObject.Flags;
			}
			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.PointillistCommandFlags)value;
			}
		}

		/// <summary>
		/// Reading returns a new wrapper each time. Writing unwraps TheObject with a cast, which
		/// fails for any other wrapped type.
		/// </summary>
		RalteRex.RasterColor VALNODEXImageProcessingSpecialEffectsInterop.IPointillistCommand.FillColor
		{
			get
			{
				return new RalteRex.RasterColor(_theObject.FillColor);
			}
			set
			{
				_theObject.FillColor = (Leadtools.RasterColor)value.TheObject;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IPointillistCommand.Size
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

		String VALNODEXImageProcessingSpecialEffectsInterop.IPointillistCommand.ToString()
		{
			return _theObject.ToString();
		}

		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.IPointillistCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}

		#endregion
	}
}
