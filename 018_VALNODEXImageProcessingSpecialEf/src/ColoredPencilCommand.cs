/*
 * Wraps the library's colored-pencil command for COM clients, forwarding the ratio and dimension
 * settings to the library object in _theObject. Ctor replaces that object as a whole, and
 * RasterCommand exposes the current one as a general command.
 */
using System;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{

	//==========================================================================
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("016511CA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ProgId("VALNODEXImgProcSpecEffcts.ClredPencilCmd")]
	public class ColoredPencilCommand : RalteRex.ObjectSafety, IColoredPencilCommand
	{
		/// <summary>
		/// All state lives in this library object; Ctor and the TheObject setter replace it rather
		/// than update it.
		/// </summary>
		private Leadtools.ImageProcessing.SpecialEffects.ColoredPencilCommand _theObject;

		//--------------------------------------------------------------------------
		public ColoredPencilCommand()
		{
			// Library defaults apply until Ctor or the setters change them.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.ColoredPencilCommand();
		}
		//--------------------------------------------------------------------------
		internal ColoredPencilCommand(Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.ColoredPencilCommand) theObject;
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
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.ColoredPencilCommand) value;
			}
		}
		//--------------------------------------------------------------------------
		void IColoredPencilCommand.Ctor(int ratio, int dimension)
		{
			// Builds a new library object from both values, so settings made earlier through the
			// properties are not kept.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.ColoredPencilCommand(ratio, dimension);
		}
		//--------------------------------------------------------------------------
		int IColoredPencilCommand.Dimension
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
		//--------------------------------------------------------------------------
		int IColoredPencilCommand.Ratio
		{
			get
			{
				return _theObject.Ratio;
			}
			set
			{
				_theObject.Ratio = value;
			}
		}
		//--------------------------------------------------------------------------
		string IColoredPencilCommand.ToString()
		{
			// Only a call through IColoredPencilCommand returns the library's text.
			return _theObject.ToString();
		}
		//--------------------------------------------------------------------------
		FendeNo.IRasterCommand IColoredPencilCommand.RasterCommand
		{
			get
			{
					// Each read creates a new wrapper over the object held at that moment, so one
					// taken before a Ctor call keeps the old object.
					return new FendeNo.RasterCommand(this.TheObject);
			}
		}
	}
}
