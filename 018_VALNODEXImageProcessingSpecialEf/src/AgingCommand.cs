/*
 * Exposes the library's aging special-effect command to COM clients as a thin wrapper: every
 * IAgingCommand property read or write is forwarded to one library object held in _theObject. That
 * object starts with library defaults from the public constructor, can be adopted from an existing
 * library instance through the internal constructor or TheObject, and is replaced as a whole by
 * Ctor. Colors cross the boundary by wrapping or unwrapping RalteRex.RasterColor, and flags by an
 * enum cast. RasterCommand hands the current underlying object to FendeNo.RasterCommand as a
 * general command wrapper.
 */
using System;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	//==========================================================================
	[System.Runtime.InteropServices.ProgId("VALNODEXImgProcSpecEffcts.AgingCmd")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("016511C3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AgingCommand : RalteRex.ObjectSafety, IAgingCommand
	{
		/// <summary>
		/// The only state in the class; every member reads or writes through it, so whichever
		/// assignment came last decides which settings are seen.
		/// </summary>
		private Leadtools.ImageProcessing.SpecialEffects.AgingCommand _theObject;

		//--------------------------------------------------------------------------
		public AgingCommand()
		{
			// Starts from the library's default parameters, so a client that creates the object by
			// its ProgId can use the properties before ever calling Ctor.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.AgingCommand();
		}
		//--------------------------------------------------------------------------
		internal AgingCommand(Object theObject)
		{
			// Adopts an existing library command instead of copying its settings; an argument of
			// another type fails here with InvalidCastException, while null is accepted and makes
			// later property access throw NullReferenceException.
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.AgingCommand) theObject;
		}
		//--------------------------------------------------------------------------
		public virtual object TheObject
		{
			get
			{
				// Declared as object, so callers on the managed side must cast back to the library
				// type to use it directly.
				return _theObject;
			}
			internal set
			{
				// Same cast rule as the internal constructor; only code with internal access can
				// swap the wrapped instance.
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.AgingCommand) value;
			}
		}
		//--------------------------------------------------------------------------
		void IAgingCommand.Ctor(int horizontalScratchCount, int verticalScratchCount, int maximumScratchLength, int dustDensity, int pitsDensity, int maximumPitSize, RalteRex.RasterColor scratchColor, RalteRex.RasterColor dustColor, RalteRex.RasterColor pitsColor, AgingCommandFlags flags)
		{
			// Builds a fresh library object, so any property set earlier on this wrapper is
			// discarded, and a RasterCommand wrapper taken before this call still refers to the
			// old object. Each color is dereferenced through TheObject, so all three must be
			// non-null.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.AgingCommand(horizontalScratchCount, verticalScratchCount, maximumScratchLength, dustDensity, pitsDensity, maximumPitSize, (Leadtools.RasterColor)scratchColor.TheObject, (Leadtools.RasterColor)dustColor.TheObject, (Leadtools.RasterColor)pitsColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.AgingCommandFlags)flags);
		}
		//--------------------------------------------------------------------------
		AgingCommandFlags IAgingCommand.Flags
		{
			get
			{
				// An enum-to-enum cast keeps the numeric value, so the two flag enums line up by
				// value rather than by name, and a combined bit pattern passes through unchanged
				// in both directions.
				return (VALNODEXImageProcessingSpecialEffectsInterop.AgingCommandFlags)_theObject.Flags;
			}
			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.AgingCommandFlags)value;
			}
		}
		//--------------------------------------------------------------------------
		RalteRex.RasterColor IAgingCommand.PitsColor
		{
			get
			{
					// Each read wraps the current library value in a new RalteRex.RasterColor.
					return new RalteRex.RasterColor(_theObject.PitsColor);
			}
			set
			{
				// Unwraps by casting TheObject; a null value throws before anything is stored.
				_theObject.PitsColor = (Leadtools.RasterColor)value.TheObject;
			}
		}
		//--------------------------------------------------------------------------
		RalteRex.RasterColor IAgingCommand.DustColor
		{
			get
			{
					return new RalteRex.RasterColor(_theObject.DustColor);
			}
			set
			{
				_theObject.DustColor = (Leadtools.RasterColor)value.TheObject;
			}
		}
		//--------------------------------------------------------------------------
		RalteRex.RasterColor IAgingCommand.ScratchColor
		{
			get
			{
					return new RalteRex.RasterColor(_theObject.ScratchColor);
			}
			set
			{
				_theObject.ScratchColor = (Leadtools.RasterColor)value.TheObject;
			}
		}
		//--------------------------------------------------------------------------
		int IAgingCommand.MaximumPitSize
		{
			get
			{
				return _theObject.MaximumPitSize;
			}
			set
			{
				// Integer settings pass straight through with no range check in this wrapper.
				_theObject.MaximumPitSize = value;
			}
		}
		//--------------------------------------------------------------------------
		int IAgingCommand.PitsDensity
		{
			get
			{
				return _theObject.PitsDensity;
			}
			set
			{
				_theObject.PitsDensity = value;
			}
		}
		//--------------------------------------------------------------------------
		int IAgingCommand.DustDensity
		{
			get
			{
				return _theObject.DustDensity;
			}
			set
			{
				_theObject.DustDensity = value;
			}
		}
		//--------------------------------------------------------------------------
		int IAgingCommand.MaximumScratchLength
		{
			get
			{
				return _theObject.MaximumScratchLength;
			}
			set
			{
				_theObject.MaximumScratchLength = value;
			}
		}
		//--------------------------------------------------------------------------
		int IAgingCommand.VerticalScratchCount
		{
			get
			{
				return _theObject.VerticalScratchCount;
			}
			set
			{
				_theObject.VerticalScratchCount = value;
			}
		}
		//--------------------------------------------------------------------------
		int IAgingCommand.HorizontalScratchCount
		{
			get
			{
				return _theObject.HorizontalScratchCount;
			}
			set
			{
				_theObject.HorizontalScratchCount = value;
			}
		}
		//--------------------------------------------------------------------------
		string IAgingCommand.ToString()
		{
			// Because this is an explicit interface member, only a call through IAgingCommand
			// returns the library's text; ToString on a variable of the class type still runs
			// Object.ToString.
			return _theObject.ToString();
		}
		//--------------------------------------------------------------------------
		FendeNo.IRasterCommand IAgingCommand.RasterCommand
		{
			get
			{
					// Each read creates a new FendeNo.RasterCommand over whatever object
					// _theObject holds at that moment.
					return new FendeNo.RasterCommand(this.TheObject);
			}
		}
	}
}
