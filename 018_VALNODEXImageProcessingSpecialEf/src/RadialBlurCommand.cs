/*
 * Wraps one Leadtools RadialBlurCommand for COM, forwarding Dimension, Stress and CenterPoint to
 * it; unlike most wrappers in this set it has no flags and no color. Ctor rebuilds the instance
 * from those three values. RasterCommand exposes the current instance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	[Guid("016511E8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.RadialBlurCmd")]
	[ComVisible(true)]
	public class RadialBlurCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.IRadialBlurCommand
	{
		Leadtools.ImageProcessing.SpecialEffects.RadialBlurCommand _theObject;
		public RadialBlurCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.RadialBlurCommand();
		}

		internal RadialBlurCommand(Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.RadialBlurCommand) theObject ;
		}

		public virtual Object TheObject 
		{
			get { return _theObject ; }
			internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.RadialBlurCommand) value ; }
		}

		#region IRadialBlurCommand Members

		/// <summary>
		/// Dimension comes before stress, and both ints are passed by position. The center point is
		/// converted with ToPoint before the Leadtools constructor runs. Replacing the instance
		/// drops earlier property changes.
		/// </summary>
		void VALNODEXImageProcessingSpecialEffectsInterop.IRadialBlurCommand.Ctor(int dimension, int stress, RalteRex.Point centerPoint)
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.RadialBlurCommand(dimension, stress, centerPoint.ToPoint());
		}

		/// <summary>
		/// FromPoint on read and ToPoint on write keep the stored value in the Leadtools point
		/// type.
		/// </summary>
		RalteRex.Point VALNODEXImageProcessingSpecialEffectsInterop.IRadialBlurCommand.CenterPoint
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

		int VALNODEXImageProcessingSpecialEffectsInterop.IRadialBlurCommand.Stress
		{
			get
			{
				return _theObject.Stress;
			}
			set
			{
				_theObject.Stress = value;
			}
		}

		int VALNODEXImageProcessingSpecialEffectsInterop.IRadialBlurCommand.Dimension
		{
			get
			{
				return _theObject.Dimension;
			}
			set
			{
				_theObject.Dimension = value;
			}
		}

		String VALNODEXImageProcessingSpecialEffectsInterop.IRadialBlurCommand.ToString()
		{
			return _theObject.ToString();
		}

		/// <summary>
		/// Built fresh on each read around the instance held at that moment.
		/// </summary>
		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.IRadialBlurCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}

		#endregion
	}
}
