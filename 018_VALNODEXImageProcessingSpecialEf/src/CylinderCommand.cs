/*
 * Wraps the library's cylinder command for COM clients, forwarding the value and type settings to
 * the library object in _theObject. Ctor replaces that object, the type crosses the boundary by an
 * enum cast, and RasterCommand exposes the current object as a general command.
 */
using System;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	//==========================================================================
	[System.Runtime.InteropServices.ProgId("VALNODEXImgProcSpecEffcts.CylinderCmd")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("016511CB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class CylinderCommand : RalteRex.ObjectSafety, ICylinderCommand
	{
		/// <summary>
		/// The only state; whichever of Ctor or the TheObject setter ran last determines the object
		/// every property reads.
		/// </summary>
		private Leadtools.ImageProcessing.SpecialEffects.CylinderCommand _theObject;

		//--------------------------------------------------------------------------
		public CylinderCommand()
		{
			// Starts from library defaults so the properties work before Ctor is called.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.CylinderCommand();
		}
		//--------------------------------------------------------------------------
		internal CylinderCommand(Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.CylinderCommand) theObject;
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
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.CylinderCommand) value;
			}
		}
		//--------------------------------------------------------------------------
		void ICylinderCommand.Ctor(int value, CylinderCommandType type)
		{
			// Replaces the wrapped object, discarding earlier property changes; the type's numeric
			// value is passed through the cast unchanged.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.CylinderCommand(value, (Leadtools.ImageProcessing.SpecialEffects.CylinderCommandType)type);
		}
		//--------------------------------------------------------------------------
		int ICylinderCommand.Value
		{
			get
			{
				return _theObject.Value;
			}
			set
			{
				_theObject.Value = value;
			}
		}
		//--------------------------------------------------------------------------
		CylinderCommandType ICylinderCommand.Type
		{
			get
			{
				// The two CylinderCommandType enums are matched by numeric value, not by member
				// name, in both directions.
				return (VALNODEXImageProcessingSpecialEffectsInterop.CylinderCommandType)_theObject.Type;
			}
			set
			{
				_theObject.Type = (Leadtools.ImageProcessing.SpecialEffects.CylinderCommandType)value;
			}
		}
		//--------------------------------------------------------------------------
		string ICylinderCommand.ToString()
		{
			// Reached only through ICylinderCommand; ToString on the class type still gives
			// Object.ToString.
			return _theObject.ToString();
		}
		//--------------------------------------------------------------------------
		FendeNo.IRasterCommand ICylinderCommand.RasterCommand
		{
			get
			{
					// Each read creates a new wrapper over the current object, so a wrapper taken
					// before a later Ctor call keeps the replaced one.
					return new FendeNo.RasterCommand(this.TheObject);
			}
		}
	}
}
