/*
 * Exposes a Leadtools special-effects processor to COM clients by wrapping one core processor
 * instance held in _theObject. Each interface method turns COM-friendly arguments into the core
 * library's types and forwards the call. Integer device-context, font and region handles become
 * IntPtr. RalteRex rectangles, points, colors, fonts and images are converted with their To*
 * helpers, and interface enums are cast by numeric value to the Leadtools enums. DrawEffect,
 * PaintTransition, PaintImage, PaintImageEffect and PaintImageRegionEffect hand the core a
 * progress callback only after EnableEvent has switched on OnProgress, so EnableEvent must come
 * before the drawing call for events to fire.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using Leadtools;
using RalteRex;
using Leadtools.SpecialEffects;
using System.Runtime.CompilerServices;
using Rectangle = RalteRex.Rectangle;
using Point = RalteRex.Point;
using RasterColor = RalteRex.RasterColor;
using RasterImage = RalteRex.RasterImage;
using RasterPaintProperties = RalteRex.RasterPaintProperties;

namespace VALNODEXSpecialEffectsInterop
{
	/// <summary>
	/// ClassInterfaceType.None leaves COM clients with only the explicitly implemented
	/// ISpecialEffectsProcessor interface, and ComSourceInterfaces publishes OnProgress through
	/// ISpecialEffectsProcessorEvents. The Guid and ProgId are the identities COM registration uses
	/// to find this class.
	/// </summary>
	[
	ClassInterface(ClassInterfaceType.None),
	Guid("0165128F-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	ProgId("VALNODEXSpecEffcts.SpecialEffectsProcessor"),
	ComSourceInterfaces(typeof(ISpecialEffectsProcessorEvents)),
	ComVisible(true)
	]
	public class SpecialEffectsProcessor : ObjectSafety, ISpecialEffectsProcessor
	{
		#region Constructors

		// must always have the default contructor for the COM part to work
		public SpecialEffectsProcessor()
		{
			// create the core object 
			_theObject = new Leadtools.SpecialEffects.SpecialEffectsProcessor();
		}

		// This constructor is internal, this allows the wrapper to pass an instance of the core object in
		// without making it public.
		internal SpecialEffectsProcessor(object theObject)
		{
			// The cast throws InvalidCastException for any object that is not a core
			// SpecialEffectsProcessor. A null argument passes the cast and leaves _theObject null,
			// so every later forwarded call would throw NullReferenceException.
			_theObject = (Leadtools.SpecialEffects.SpecialEffectsProcessor)theObject;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Typed as object, so a caller must cast it back to
		/// Leadtools.SpecialEffects.SpecialEffectsProcessor to use it directly.
		/// </summary>
		public virtual object TheObject
		{
			get { return _theObject; }
			// Uses the same cast as the internal constructor, so a value of the wrong type throws
			// InvalidCastException here.
			internal set { _theObject = (Leadtools.SpecialEffects.SpecialEffectsProcessor)value; }
		}
		#endregion

		void ISpecialEffectsProcessor.GradientFillRectangle(int hdc, Rectangle destRect, SpecialEffectsGradientStyle gradientStyle, RasterColor startColor, RasterColor endColor, int steps)
		{
			// Only wraps the caller's handle value. Nothing here releases the device context, so
			// the caller keeps owning it.
			IntPtr hdcPtr = new IntPtr(hdc);

			// Steps is passed through unchanged; the core decides which counts it accepts.
			_theObject.GradientFillRectangle(hdcPtr, destRect.ToRectangle(), (Leadtools.SpecialEffects.SpecialEffectsGradientStyle)gradientStyle, startColor.ToColor(), endColor.ToColor(), steps);
		}

		void ISpecialEffectsProcessor.GradientPatternFillRectangle(int hdc, Rectangle destRect, SpecialEffectsPatternStyle patternStyle, RasterColor backColor, RasterColor foreColor)
		{
			IntPtr hdcPtr = new IntPtr(hdc);

			_theObject.GradientPatternFillRectangle(hdcPtr, destRect.ToRectangle(), (Leadtools.SpecialEffects.SpecialEffectsPatternStyle)patternStyle, backColor.ToColor(), foreColor.ToColor());
		}

		void ISpecialEffectsProcessor.Draw3dText(int hdc, string text, Rectangle destRect, SpecialEffectsTextStyle textStyle, SpecialEffectsTextAlignmentFlags textAlignment, int xDepth, int yDepth, RasterColor textColor, RasterColor shadowColor, RasterColor hiliteColor, int textHfont, int foreImageHdc)
		{
			IntPtr hdcPtr = new IntPtr(hdc);
            // A zero font or foreground handle becomes IntPtr.Zero and is forwarded as is. How
            // zero is read is up to the core.
            IntPtr textHFontPtr = new IntPtr(textHfont);
            IntPtr foreImageHdcPtr = new IntPtr(foreImageHdc);
			_theObject.Draw3dText(hdcPtr, text, destRect.ToRectangle(), (Leadtools.SpecialEffects.SpecialEffectsTextStyle)textStyle, (Leadtools.SpecialEffects.SpecialEffectsTextAlignmentFlags)textAlignment, xDepth, yDepth, textColor.ToColor(), shadowColor.ToColor(), hiliteColor.ToColor(), textHFontPtr, foreImageHdcPtr);
		}

		void ISpecialEffectsProcessor.Draw3dText(int hdc, string text, Rectangle destRect, SpecialEffectsTextStyle textStyle, SpecialEffectsTextAlignmentFlags textAlignment, int xDepth, int yDepth, RasterColor textColor, RasterColor shadowColor, RasterColor hiliteColor, RalteRex.Font textFont, RasterImage foreImage)
		{
            IntPtr hdcPtr = new IntPtr(hdc);
            // This overload draws through a Graphics built over the caller's device context
            // instead of passing the raw handle.
            Graphics gfx = Graphics.FromHdc(hdcPtr);
			// textFont and foreImage are dereferenced without a null check, so passing null for
			// either throws NullReferenceException before the core is reached.
			_theObject.Draw3dText(gfx, text, destRect.ToRectangle(), (Leadtools.SpecialEffects.SpecialEffectsTextStyle)textStyle, (Leadtools.SpecialEffects.SpecialEffectsTextAlignmentFlags)textAlignment, xDepth, yDepth, textColor.ToColor(), shadowColor.ToColor(), hiliteColor.ToColor(), textFont.ToFont(), foreImage.ToImage());
		}

		void ISpecialEffectsProcessor.DrawRotated3dText(int hdc, string text, Rectangle destRect, int angle, SpecialEffectsTextStyle textStyle, SpecialEffectsTextAlignmentFlags textAlignment, int xDepth, int yDepth, RasterColor textColor, RasterColor shadowColor, RasterColor hiliteColor, int textHfont, int foreImageHdc)
		{
			IntPtr hdcPtr = new IntPtr(hdc);
            IntPtr textHFontPtr = new IntPtr(textHfont);
            IntPtr foreImageHdcPtr = new IntPtr(foreImageHdc);
			// The angle is forwarded untouched; this method does no unit conversion or range
			// checking.
			_theObject.DrawRotated3dText(hdcPtr, text, destRect.ToRectangle(), angle, (Leadtools.SpecialEffects.SpecialEffectsTextStyle)textStyle, (Leadtools.SpecialEffects.SpecialEffectsTextAlignmentFlags)textAlignment, xDepth, yDepth, textColor.ToColor(), shadowColor.ToColor(), hiliteColor.ToColor(), textHFontPtr, foreImageHdcPtr);
		}

		/// <summary>
		/// Graphics-based twin of the handle overload above; both converted arguments are
		/// dereferenced without a null check, so neither may be null.
		/// </summary>
		void ISpecialEffectsProcessor.DrawRotated3dText(int hdc, string text, Rectangle destRect, int angle, SpecialEffectsTextStyle textStyle, SpecialEffectsTextAlignmentFlags textAlignment, int xDepth, int yDepth, RasterColor textColor, RasterColor shadowColor, RasterColor hiliteColor, RalteRex.Font textFont, RasterImage foreImage)
		{
            IntPtr hdcPtr = new IntPtr(hdc);
            Graphics gfx = Graphics.FromHdc(hdcPtr);
			_theObject.DrawRotated3dText(gfx, text, destRect.ToRectangle(), angle, (Leadtools.SpecialEffects.SpecialEffectsTextStyle)textStyle, (Leadtools.SpecialEffects.SpecialEffectsTextAlignmentFlags)textAlignment, xDepth, yDepth,
										textColor.ToColor(), shadowColor.ToColor(), hiliteColor.ToColor(), textFont.ToFont(), foreImage.ToImage());
		}

		void ISpecialEffectsProcessor.Draw3dShape(int hdc, SpecialEffectsShape shape, Rectangle destRect, RasterColor backColor, int backImageHdc, Rectangle backRect, SpecialEffectsBackStyle backStyle, 
			RasterColor fillColor, SpecialEffectsFillStyle fillStyle, RasterColor borderColor, SpecialEffectsBorderStyle borderStyle, int borderWidth, RasterColor innerHiliteColor, RasterColor innerShadowColor,
			SpecialEffectsInnerStyle innerStyle, int innerWidth, RasterColor outerHiliteColor, RasterColor outerShadowColor, SpecialEffectsOuterStyle outerStyle, int outerWidth,
			int shadowX, int shadowY, RasterColor shadowColor, int shapeHrgn)
		{
			// Handle overload of Draw3dShape. The background image and shape region arrive as raw
			// GDI handles and are wrapped without conversion.
			IntPtr hdcPtr		= new IntPtr(hdc);
			IntPtr backImageHdcPtr = new IntPtr(backImageHdc);
			IntPtr shapeHrgnPtr = new IntPtr(shapeHrgn);

			_theObject.Draw3dShape(hdcPtr, (Leadtools.SpecialEffects.SpecialEffectsShape)shape, destRect.ToRectangle(), backColor.ToColor(), backImageHdcPtr, backRect.ToRectangle(), (Leadtools.SpecialEffects.SpecialEffectsBackStyle)backStyle, fillColor.ToColor(), (Leadtools.SpecialEffects.SpecialEffectsFillStyle)fillStyle, borderColor.ToColor(), (Leadtools.SpecialEffects.SpecialEffectsBorderStyle)borderStyle,
									borderWidth, innerHiliteColor.ToColor(), innerShadowColor.ToColor(), (Leadtools.SpecialEffects.SpecialEffectsInnerStyle)innerStyle, innerWidth, outerHiliteColor.ToColor(), outerShadowColor.ToColor(), (Leadtools.SpecialEffects.SpecialEffectsOuterStyle)outerStyle, outerWidth,
									shadowX, shadowY, shadowColor.ToColor(), shapeHrgnPtr);
		}

		/// <summary>
		/// In this overload shapeRegion is still an integer region handle, but it is turned into a
		/// managed Region before the call.
		/// </summary>
		void ISpecialEffectsProcessor.Draw3dShape(int hdc, SpecialEffectsShape shape, Rectangle destRect, RasterColor backColor, RasterImage backImage, Rectangle backRect, SpecialEffectsBackStyle backStyle, 
			RasterColor fillColor, SpecialEffectsFillStyle fillStyle, RasterColor borderColor, SpecialEffectsBorderStyle borderStyle, int borderWidth, RasterColor innerHiliteColor, RasterColor innerShadowColor,
			SpecialEffectsInnerStyle innerStyle, int innerWidth, RasterColor outerHiliteColor, RasterColor outerShadowColor, SpecialEffectsOuterStyle outerStyle, int outerWidth,
			int shadowX, int shadowY, RasterColor shadowColor, int shapeRegion)
		{
			IntPtr shapeRgnPtr = new IntPtr(shapeRegion);
            // A zero handle maps to a null Region, giving callers a way to pass no region. Any
            // other value gets a new managed Region built from the handle.
            System.Drawing.Region shapeRegionObject = (shapeRegion == 0) ? null : System.Drawing.Region.FromHrgn(shapeRgnPtr);

			IntPtr hdcPtr = new IntPtr(hdc);
            // backImage is converted without a null check, so this overload needs a non-null
            // RasterImage.
            Graphics gfx = Graphics.FromHdc(hdcPtr);			

            _theObject.Draw3dShape(
                gfx,
				(Leadtools.SpecialEffects.SpecialEffectsShape)shape,  
				destRect.ToRectangle(),  
				backColor.ToColor(),  
				backImage.ToImage(),  
				backRect.ToRectangle(),  
				(Leadtools.SpecialEffects.SpecialEffectsBackStyle)backStyle, 
				fillColor.ToColor(),  
				(Leadtools.SpecialEffects.SpecialEffectsFillStyle)fillStyle,  
				borderColor.ToColor(),  
				(Leadtools.SpecialEffects.SpecialEffectsBorderStyle)borderStyle,
				borderWidth,  
				innerHiliteColor.ToColor(),  
				innerShadowColor.ToColor(), 
				(Leadtools.SpecialEffects.SpecialEffectsInnerStyle)innerStyle,  
				innerWidth,  
				outerHiliteColor.ToColor(),  
				outerShadowColor.ToColor(),  
				(Leadtools.SpecialEffects.SpecialEffectsOuterStyle)outerStyle,  
				outerWidth,
				shadowX,  
				shadowY,  
				shadowColor.ToColor(),  
				shapeRegionObject
				);
		    // The null check is needed because a zero handle produced no Region. Only the Region
		    // created in this method is disposed.
		    if (shapeRegionObject != null)
		    {
		        shapeRegionObject.Dispose();
		    }
		}

		/// <summary>
		/// DrawFrame is the one member here that returns a value.
		/// </summary>
		Rectangle ISpecialEffectsProcessor.DrawFrame(int hdc, Rectangle destRect, SpecialEffectsFrameStyleFlags frameStyle, int frameWidth, RasterColor frameColor, int innerWidth, RasterColor innerColor1, RasterColor innerColor2, int outerWidth, RasterColor outerColor1, RasterColor outerColor2)
		{
            IntPtr hdcPtr = new IntPtr(hdc);

			// The rectangle the core returns is converted back to a RalteRex Rectangle for the COM
			// caller.
			return Rectangle.FromRectangle(
				_theObject.DrawFrame(hdcPtr, destRect.ToRectangle(), (Leadtools.SpecialEffects.SpecialEffectsFrameStyleFlags)frameStyle, frameWidth, frameColor.ToColor(), innerWidth, innerColor1.ToColor(), innerColor2.ToColor(), outerWidth, outerColor1.ToColor(), outerColor2.ToColor())
				);
		}

		/// <summary>
		/// Source and destination arrive as two separate handles, and srcPoint is converted with
		/// ToPoint. The timing and pass values are forwarded unchanged.
		/// </summary>
		void ISpecialEffectsProcessor.DrawEffect(int srcHdc, Point srcPoint, int destHdc, Rectangle destRect, SpecialEffectsType effectType, int grain, int delay, int speed, int cycles, int pass, int maxPass, bool transparency, RasterColor transparentColor, int wandWidth, RasterColor wandColor, int rasterOperation)
		{
            IntPtr srcHdcPtr = new IntPtr(srcHdc);
            IntPtr destHdcPtr = new IntPtr(destHdc);
			// The progress delegate is created anew on each call while OnProgress is enabled.
			// Otherwise null is passed, so the core gets no callback and OnProgress never fires
			// for this call.
			_theObject.DrawEffect(srcHdcPtr, srcPoint.ToPoint(), destHdcPtr, destRect.ToRectangle(),
									(Leadtools.SpecialEffects.SpecialEffectsType)effectType, grain, delay, speed, cycles, pass, maxPass, transparency, transparentColor.ToColor(), wandWidth, wandColor.ToColor(), 
									rasterOperation, _enableSpecialEffectsProgress ? new Leadtools.SpecialEffects.SpecialEffectsProgress(SpecialEffectsProgress) : null);
		}

		void ISpecialEffectsProcessor.PaintTransition(int hdc, SpecialEffectsTransitionStyle transitionStyle, RasterColor backColor, RasterColor foreColor, int steps, Rectangle destRect, SpecialEffectsType effectType, int grain, int delay, int speed, int cycles, int pass, int maxPass, bool transparency, RasterColor transparentColor, int wandWidth, RasterColor wandColor, int rasterOperation)
		{
            IntPtr hdcPtr = new IntPtr(hdc);

			// Same progress rule as DrawEffect: the callback exists only if OnProgress was enabled
			// before this call started.
			_theObject.PaintTransition(hdcPtr, (Leadtools.SpecialEffects.SpecialEffectsTransitionStyle)transitionStyle, backColor.ToColor(), foreColor.ToColor(), steps, destRect.ToRectangle(), (Leadtools.SpecialEffects.SpecialEffectsType)effectType, grain, delay, speed, cycles, pass,
										maxPass, transparency, transparentColor.ToColor(), wandWidth, wandColor.ToColor(), rasterOperation, _enableSpecialEffectsProgress ? new Leadtools.SpecialEffects.SpecialEffectsProgress(SpecialEffectsProgress) : null);
		}

		void ISpecialEffectsProcessor.PaintImage(int hdc, RasterImage image, Rectangle src, Rectangle srcClip, Rectangle dest, Rectangle destClip, SpecialEffectsType effectType, int grain, int delay, int speed, int cycles,
			int pass, int maxPass, bool transparency, RasterColor transparentColor, int wandWidth, RasterColor wandColor, RasterPaintProperties paintProperties)
		{
			IntPtr hdcPtr = new IntPtr(hdc);
            // PaintImage draws through a Graphics built over the caller's device context.
            // PaintImageEffect and PaintImageRegionEffect pass the raw handle instead.
            Graphics gfxObject = Graphics.FromHdc(hdcPtr);

			// A null image is forwarded as null to the core, but paintProperties is dereferenced
			// without a check and must not be null. TheObject on each wrapper is cast to the
			// matching Leadtools type.
			_theObject.PaintImage(gfxObject, (image != null ? (Leadtools.RasterImage)image.TheObject : null), src.ToRectangle(), srcClip.ToRectangle(), dest.ToRectangle(), destClip.ToRectangle(), 
                (Leadtools.SpecialEffects.SpecialEffectsType)effectType, grain, delay, speed, cycles, pass, maxPass, transparency, transparentColor.ToColor(), wandWidth, wandColor.ToColor(), (Leadtools.RasterPaintProperties)paintProperties.TheObject, _enableSpecialEffectsProgress ? new Leadtools.SpecialEffects.SpecialEffectsProgress(SpecialEffectsProgress) : null);
		}

		void ISpecialEffectsProcessor.PaintImageEffect(int hdc, RasterImage image, Rectangle src, Rectangle srcClip, Rectangle dest, Rectangle destClip, RasterPaintProperties paintProperties, SpecialEffectsType effectType)
		{
            IntPtr hdcPtr = new IntPtr(hdc);
            

			// Same image and paintProperties handling as PaintImage, but the core receives the
			// IntPtr handle rather than a Graphics object.
			_theObject.PaintImageEffect(hdcPtr, (image != null ? (Leadtools.RasterImage)image.TheObject : null), src.ToRectangle(), srcClip.ToRectangle(), dest.ToRectangle(), destClip.ToRectangle(),
				(Leadtools.RasterPaintProperties)paintProperties.TheObject, (Leadtools.SpecialEffects.SpecialEffectsType)effectType, _enableSpecialEffectsProgress ? new Leadtools.SpecialEffects.SpecialEffectsProgress(SpecialEffectsProgress) : null);
		}

		void ISpecialEffectsProcessor.PaintImageRegionEffect(int hdc, RasterImage image, Rectangle src, Rectangle srcClip, Rectangle dest, Rectangle destClip, RasterPaintProperties paintProperties, SpecialEffectsType effectType)
		{
            IntPtr hdcPtr = new IntPtr(hdc);

			// Same argument conversion as PaintImageEffect, forwarded to the core's region
			// variant.
			_theObject.PaintImageRegionEffect(hdcPtr, (image != null ? (Leadtools.RasterImage)image.TheObject : null), src.ToRectangle(), srcClip.ToRectangle(), dest.ToRectangle(), destClip.ToRectangle(),
				(Leadtools.RasterPaintProperties)paintProperties.TheObject, (Leadtools.SpecialEffects.SpecialEffectsType)effectType, _enableSpecialEffectsProgress ? new Leadtools.SpecialEffects.SpecialEffectsProgress(SpecialEffectsProgress) : null);
		}

		/// <summary>
		/// Raised from SpecialEffectsProgress. Because of ComSourceInterfaces, COM sinks subscribed
		/// through ISpecialEffectsProcessorEvents receive it.
		/// </summary>
		public event SpecialEffectsProgressDelegate OnProgress;

		/// <summary>
		/// The core calls this with a percent value. The event is raised only while the flag is on
		/// and a handler exists, and the flag itself is returned to the core.
		/// </summary>
		private bool SpecialEffectsProgress(int percent)
		{
			// Copying the event to a local keeps the null check and the call on the same delegate,
			// even if the last subscriber detaches in between.
			SpecialEffectsProgressDelegate handler = OnProgress;
			if(_enableSpecialEffectsProgress && handler != null)
				handler(percent);
			// If a handler calls DisableEvent mid-operation, the flag is already false here, so
			// the core gets false for that step. If the flag is on but nobody is subscribed,
			// nothing is raised and true is still returned.
			return _enableSpecialEffectsProgress;
		}

		/// <summary>
		/// The single core processor every interface method forwards to. It is set by either
		/// constructor or by the TheObject setter.
		/// </summary>
		private Leadtools.SpecialEffects.SpecialEffectsProcessor _theObject;

		/// <summary>
		/// Enable one of the events of the processor class
		/// </summary>
		void ISpecialEffectsProcessor.EnableEvent(SpecialEffectsProcessorEventsIDs EventNameStringId)
		{
			// Only OnProgress has a case. Any other ID falls through the switch and changes
			// nothing.
			switch(EventNameStringId) 
			{
				case SpecialEffectsProcessorEventsIDs.OnProgress:
					_enableSpecialEffectsProgress = true;
					break;
			}
		}

		/// <summary>
		/// Disable one of the events of the processor class
		/// </summary>
		void ISpecialEffectsProcessor.DisableEvent(SpecialEffectsProcessorEventsIDs EventNameStringId)
		{
			switch(EventNameStringId) 
			{
				case SpecialEffectsProcessorEventsIDs.OnProgress:
					// Clearing the flag stops later drawing calls from getting a progress
					// delegate. For a call already running, the delegate stays, but the event is
					// suppressed and the callback returns false.
					_enableSpecialEffectsProgress   = false;
					break;
			}
		}

		/// <summary>
		/// Starts false, so no progress delegate is handed to the core until EnableEvent is called
		/// for OnProgress.
		/// </summary>
		private bool _enableSpecialEffectsProgress    = false;
	}
}
