/*
 * Wraps the library's canvas command for COM clients, forwarding each ICanvasCommand property to
 * the library object in _theObject. Two Ctor overloads replace that object, the shorter one
 * leaving offsets and flags to the library constructor. The canvas image may be null in both
 * directions: a null wrapper maps to a null library image and back. RasterCommand exposes the
 * current object as a general command.
 */
using System;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	//==========================================================================
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("016511C7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ProgId("VALNODEXImgProcSpecEffcts.CanvasCmd")]
	public class CanvasCommand : RalteRex.ObjectSafety, ICanvasCommand
	{
		/// <summary>
		/// Holds all settings, including the canvas image reference; both Ctor overloads discard it
		/// and assign a new instance.
		/// </summary>
		private Leadtools.ImageProcessing.SpecialEffects.CanvasCommand _theObject;

		//--------------------------------------------------------------------------
		public CanvasCommand()
		{
			// Starts from library defaults, so properties can be set without calling Ctor first.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.CanvasCommand();
		}
		//--------------------------------------------------------------------------
		internal CanvasCommand(Object theObject)
		{
			_theObject = (Leadtools.ImageProcessing.SpecialEffects.CanvasCommand) theObject;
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
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.CanvasCommand) value;
			}
		}
		//--------------------------------------------------------------------------
		void ICanvasCommand.Ctor(RalteRex.RasterImage canvasImage, int transparency, int emboss, int xOffset, int yOffset, int tileOffset, CanvasCommandFlags flags)
		{
			// A null canvasImage is passed on as null rather than dereferenced; flags cross by
			// enum cast, keeping their numeric value.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.CanvasCommand(canvasImage == null ? null : (Leadtools.RasterImage)canvasImage.TheObject, transparency, emboss, xOffset, yOffset, tileOffset, (Leadtools.ImageProcessing.SpecialEffects.CanvasCommandFlags)flags);
		}
		//--------------------------------------------------------------------------
		void ICanvasCommand.Ctor(RalteRex.RasterImage canvasImage, int transparency, int emboss)
		{
			// Takes only the image, transparency and emboss; XOffset, YOffset, TileOffset and
			// Flags come from the library constructor and must be set afterwards if they are
			// needed.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.CanvasCommand(canvasImage == null ? null : (Leadtools.RasterImage)canvasImage.TheObject, transparency, emboss);
		}
		//--------------------------------------------------------------------------
		CanvasCommandFlags ICanvasCommand.Flags
		{
			get
			{
				// Enum-to-enum casts keep the numeric value, so the two flag enums match by value,
				// not by name.
				return (VALNODEXImageProcessingSpecialEffectsInterop.CanvasCommandFlags)_theObject.Flags;
			}
			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.CanvasCommandFlags)value;
			}
		}
		//--------------------------------------------------------------------------
		int ICanvasCommand.TileOffset
		{
			get
			{
				return _theObject.TileOffset;
			}
			set
			{
				// Integer settings are forwarded without any range check in this wrapper.
				_theObject.TileOffset = value;
			}
		}
		//--------------------------------------------------------------------------
		int ICanvasCommand.YOffset
		{
			get
			{
				return _theObject.YOffset;
			}
			set
			{
				_theObject.YOffset = value;
			}
		}
		//--------------------------------------------------------------------------
		int ICanvasCommand.XOffset
		{
			get
			{
				return _theObject.XOffset;
			}
			set
			{
				_theObject.XOffset = value;
			}
		}
		//--------------------------------------------------------------------------
		int ICanvasCommand.Emboss
		{
			get
			{
				return _theObject.Emboss;
			}
			set
			{
				_theObject.Emboss = value;
			}
		}
		//--------------------------------------------------------------------------
		int ICanvasCommand.Transparency
		{
			get
			{
				return _theObject.Transparency;
			}
			set
			{
				_theObject.Transparency = value;
			}
		}
		//--------------------------------------------------------------------------
		RalteRex.RasterImage ICanvasCommand.CanvasImage
		{
			get
			{
				// Returns null instead of a wrapper around null, so a missing image stays
				// detectable.
				if (_theObject.CanvasImage == null) return null;
				return new RalteRex.RasterImage(_theObject.CanvasImage);
			}
			set
			{
				// Null clears the image; otherwise the wrapper's TheObject is cast to the library
				// image type.
				_theObject.CanvasImage = (Leadtools.RasterImage)(value == null ? null : value.TheObject);
			}
		}
		//--------------------------------------------------------------------------
		string ICanvasCommand.ToString()
		{
			// Reached only through ICanvasCommand; ToString on the class type still gives
			// Object.ToString.
			return _theObject.ToString();
		}
		//--------------------------------------------------------------------------
		FendeNo.IRasterCommand ICanvasCommand.RasterCommand
		{
			get
			{
					// A wrapper taken before a later Ctor call keeps the object that was replaced.
					return new FendeNo.RasterCommand(this.TheObject);
			}
		}
	}
}
