/*
 * Wraps the library's bricks-texture command for COM clients, forwarding each
 * IBricksTextureCommand property to the library object in _theObject. Three Ctor overloads each
 * build a new library object from a different number of arguments; the shorter ones leave the
 * remaining settings to whatever the matching library constructor assigns. The mortar color
 * crosses the boundary as a RalteRex.RasterColor and the flags by an enum cast. RasterCommand
 * exposes the current object as a general command.
 */
using System;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	//==========================================================================
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("016511C5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ProgId("VALNODEXImgProcSpecEffcts.BrcksTxtureCmd")]
	public class BricksTextureCommand : RalteRex.ObjectSafety, IBricksTextureCommand
	{
		/// <summary>
		/// Holds every setting; each Ctor overload discards it and assigns a new instance, so
		/// properties set before a Ctor call are lost.
		/// </summary>
		private Leadtools.ImageProcessing.SpecialEffects.BricksTextureCommand _theObject;

		//--------------------------------------------------------------------------
		public BricksTextureCommand()
		{
			// Library defaults apply until a Ctor overload or the setters change them.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.BricksTextureCommand();
		}
		//--------------------------------------------------------------------------
		internal BricksTextureCommand(Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.BricksTextureCommand) theObject;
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
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.BricksTextureCommand) value;
			}
		}
		//--------------------------------------------------------------------------
		void IBricksTextureCommand.Ctor(int bricksWidth, int bricksHeight, int edgeWidth, int mortarWidth, int mortarRoughness, int mortarRoughnessEevenness, int bricksRoughness, int bricksRoughnessEevenness, int shadeAngle, RalteRex.RasterColor mortarColor, BricksTextureCommandFlags flags, int offsetX, int offsetY, int rowDifference)
		{
			// The full overload, and the only Ctor that takes offsetX, offsetY and rowDifference;
			// mortarColor must be non-null because it is unwrapped through TheObject.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.BricksTextureCommand(bricksWidth, bricksHeight, edgeWidth, mortarWidth, mortarRoughness, mortarRoughnessEevenness, bricksRoughness, bricksRoughnessEevenness, shadeAngle, (Leadtools.RasterColor)mortarColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.BricksTextureCommandFlags)flags, offsetX, offsetY, rowDifference);
		}
		//--------------------------------------------------------------------------
		void IBricksTextureCommand.Ctor(int bricksWidth, int bricksHeight, int edgeWidth, int mortarWidth, int mortarRoughness, int mortarRoughnessEevenness, int bricksRoughness, int bricksRoughnessEevenness, int shadeAngle, RalteRex.RasterColor mortarColor, BricksTextureCommandFlags flags)
		{
			// Same as the full overload without the two offsets and row difference, which are left
			// to this library constructor; set OffsetX, OffsetY or RowDifference afterwards to
			// change them.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.BricksTextureCommand(bricksWidth, bricksHeight, edgeWidth, mortarWidth, mortarRoughness, mortarRoughnessEevenness, bricksRoughness, bricksRoughnessEevenness, shadeAngle, (Leadtools.RasterColor) mortarColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.BricksTextureCommandFlags)flags);
		}
		//--------------------------------------------------------------------------
		void IBricksTextureCommand.Ctor(int bricksWidth, int bricksHeight, int edgeWidth, int mortarWidth)
		{
			// Only the brick and mortar sizes are given; roughness, shade angle, mortar color,
			// flags, offsets and row difference all come from the library constructor, so
			// configure them through the properties after this call, not before.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.BricksTextureCommand(bricksWidth, bricksHeight, edgeWidth, mortarWidth);
		}
		//--------------------------------------------------------------------------
		BricksTextureCommandFlags IBricksTextureCommand.Flags
		{
			get
			{
				// The numeric flag value passes through unchanged, so the two enums match by value
				// rather than by name.
				return (VALNODEXImageProcessingSpecialEffectsInterop.BricksTextureCommandFlags)_theObject.Flags;
			}
			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.BricksTextureCommandFlags)value;
			}
		}
		//--------------------------------------------------------------------------
		RalteRex.RasterColor IBricksTextureCommand.MortarColor
		{
			get
			{
					// Each read wraps the current library color in a new RalteRex.RasterColor.
					return new RalteRex.RasterColor(_theObject.MortarColor);
			}
			set
			{
				// Unwraps by casting TheObject; a null value throws before anything is stored.
				_theObject.MortarColor = (Leadtools.RasterColor)value.TheObject;
			}
		}
		//--------------------------------------------------------------------------
		int IBricksTextureCommand.BricksRoughnessEvenness
		{
			get
			{
				return _theObject.BricksRoughnessEvenness;
			}
			set
			{
				_theObject.BricksRoughnessEvenness = value;
			}
		}
		//--------------------------------------------------------------------------
		int IBricksTextureCommand.BricksRoughness
		{
			get
			{
				return _theObject.BricksRoughness;
			}
			set
			{
				_theObject.BricksRoughness = value;
			}
		}
		//--------------------------------------------------------------------------
		int IBricksTextureCommand.MortarRoughnessEvenness
		{
			get
			{
				return _theObject.MortarRoughnessEvenness;
			}
			set
			{
				_theObject.MortarRoughnessEvenness = value;
			}
		}
		//--------------------------------------------------------------------------
		int IBricksTextureCommand.MortarRoughness
		{
			get
			{
				return _theObject.MortarRoughness;
			}
			set
			{
				_theObject.MortarRoughness = value;
			}
		}
		//--------------------------------------------------------------------------
		int IBricksTextureCommand.RowDifference
		{
			get
			{
				return _theObject.RowDifference;
			}
			set
			{
				// Apart from the full Ctor overload, this setter is the only way to change the row
				// difference.
				_theObject.RowDifference = value;
			}
		}
		//--------------------------------------------------------------------------
		int IBricksTextureCommand.ShadeAngle
		{
			get
			{
				return _theObject.ShadeAngle;
			}
			set
			{
				_theObject.ShadeAngle = value;
			}
		}
		//--------------------------------------------------------------------------
		int IBricksTextureCommand.MortarWidth
		{
			get
			{
				return _theObject.MortarWidth;
			}
			set
			{
				_theObject.MortarWidth = value;
			}
		}
		//--------------------------------------------------------------------------
		int IBricksTextureCommand.EdgeWidth
		{
			get
			{
				return _theObject.EdgeWidth;
			}
			set
			{
				_theObject.EdgeWidth = value;
			}
		}
		//--------------------------------------------------------------------------
		int IBricksTextureCommand.OffsetY
		{
			get
			{
				return _theObject.OffsetY;
			}
			set
			{
				// OffsetY and OffsetX are set only here or by the full Ctor overload.
				_theObject.OffsetY = value;
			}
		}
		//--------------------------------------------------------------------------
		int IBricksTextureCommand.OffsetX
		{
			get
			{
				return _theObject.OffsetX;
			}
			set
			{
				_theObject.OffsetX = value;
			}
		}
		//--------------------------------------------------------------------------
		int IBricksTextureCommand.BricksHeight
		{
			get
			{
				return _theObject.BricksHeight;
			}
			set
			{
				_theObject.BricksHeight = value;
			}
		}
		//--------------------------------------------------------------------------
		int IBricksTextureCommand.BricksWidth
		{
			get
			{
				return _theObject.BricksWidth;
			}
			set
			{
				// Integer values are forwarded without any range check in this wrapper.
				_theObject.BricksWidth = value;
			}
		}
		//--------------------------------------------------------------------------
		string IBricksTextureCommand.ToString()
		{
			// Callable through IBricksTextureCommand; ToString on the class type still gives
			// Object.ToString.
			return _theObject.ToString();
		}
		//--------------------------------------------------------------------------
		FendeNo.IRasterCommand IBricksTextureCommand.RasterCommand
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
