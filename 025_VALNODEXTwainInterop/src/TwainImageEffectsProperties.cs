/*
 * Gives COM clients read and write access to scanner image-effect settings by forwarding each
 * property to a held library object. The settings are halftone name, contrast, brightness, shadow,
 * highlight, color scheme and pixel flavor. Color scheme and pixel flavor cross between interop
 * and library enums by numeric cast, so their values must stay aligned. Instances come either from
 * the default constructor or by wrapping an object another interop class passes in.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.Twain;
using RalteRex;

namespace VALNODEXTwainInterop
{
	[ComVisible(true), Guid("016512A7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXTwain.TwainImgEffectsProperties")]
	public class TwainImageEffectsProperties : ObjectSafety, ITwainImageEffectsProperties
	{
		private Leadtools.Twain.TwainImageEffectsProperties _theObject;

		/// <summary>
		/// Starts from the library's Empty settings so COM clients can use the properties directly.
		/// </summary>
		public TwainImageEffectsProperties()
		{
			_theObject = Leadtools.Twain.TwainImageEffectsProperties.Empty;
		}

		internal TwainImageEffectsProperties(object theObject)
		{
			// Wraps a library object passed in by another interop class; any other type throws
			// InvalidCastException.
			_theObject = (Leadtools.Twain.TwainImageEffectsProperties) theObject;
		}

		public virtual object TheObject
		{
			get { return _theObject; }
			// The internal setter replaces the wrapped object, so later property reads return the
			// new object's settings.
			internal set { _theObject = (Leadtools.Twain.TwainImageEffectsProperties) value; }
		}

		#region ITwainImageEffectsProperties Members

		string ITwainImageEffectsProperties.Halftone
		{
			get { return _theObject.Halftone; }
			set { _theObject.Halftone = value; }
		}

		float ITwainImageEffectsProperties.Contrast
		{
			get { return _theObject.Contrast; }
			set { _theObject.Contrast = value; }
		}

		float ITwainImageEffectsProperties.Brightness
		{
			get { return _theObject.Brightness; }
			set { _theObject.Brightness = value; }
		}

		float ITwainImageEffectsProperties.Shadow
		{
			get { return _theObject.Shadow; }
			set { _theObject.Shadow = value; }
		}

		float ITwainImageEffectsProperties.Highlight
		{
			get { return _theObject.Highlight; }
			set { _theObject.Highlight = value; }
		}

		TwainColorScheme ITwainImageEffectsProperties.ColorScheme
		{
			get { return (TwainColorScheme) _theObject.ColorScheme; }
			set { _theObject.ColorScheme = (Leadtools.Twain.TwainColorScheme) value; }
		}

		TwainImagePixelFlavor ITwainImageEffectsProperties.PixelFlavor
		{
			get { return (TwainImagePixelFlavor) _theObject.PixelFlavor; }
			set { _theObject.PixelFlavor= (Leadtools.Twain.TwainImagePixelFlavor) value; }
		}

		TwainImageEffectsProperties ITwainImageEffectsProperties.Empty
		{
			// Each read returns a new wrapper, separate from this instance's own settings.
			get { return new TwainImageEffectsProperties(Leadtools.Twain.TwainImageEffectsProperties.Empty); }
		}

		#endregion
	}
}
