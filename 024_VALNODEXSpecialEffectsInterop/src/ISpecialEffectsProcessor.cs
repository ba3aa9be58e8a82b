using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace VALNODEXSpecialEffectsInterop
{
	/// <summary>
	/// This interface is exposed through IDispatch only, so late-bound clients call its members by
	/// DispId. Each DispId, and the GUID, is part of the contract. Renumbering or reusing one
	/// breaks compiled callers, and the gaps in the numbering must stay unused.
	/// </summary>
	[Guid("016502AD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ISpecialEffectsProcessor
	{
		// LTSpecialEffectsProcessor methods

		// Gradient methods
		[DispId(2)]
		void GradientFillRectangle(int hdc, RalteRex.Rectangle destRect, SpecialEffectsGradientStyle gradientStyle, RalteRex.RasterColor startColor, RalteRex.RasterColor endColor, int steps);

		// Pattern methods
		[DispId(4)]
		void GradientPatternFillRectangle(int hdc, RalteRex.Rectangle destRect, SpecialEffectsPatternStyle patternStyle, RalteRex.RasterColor backColor, RalteRex.RasterColor foreColor);

		// Text methods
		[DispId(6)]
		void Draw3dText(int hdc, [MarshalAs(UnmanagedType.BStr)] string text, RalteRex.Rectangle destRect, SpecialEffectsTextStyle textStyle, SpecialEffectsTextAlignmentFlags textAlignment, int xDepth, int yDepth, RalteRex.RasterColor textColor, RalteRex.RasterColor shadowColor, RalteRex.RasterColor hiliteColor, int textHfont, int foreImageHdc);

		/// <summary>
		/// IDispatch cannot tell overloads apart by signature, so each Draw3dText form needs its
		/// own DispId. This form takes a font object and a foreground image, where DispId 6 takes
		/// raw font and device-context handles as int.
		/// </summary>
		[DispId(7)]
		void Draw3dText(int hdc, [MarshalAs(UnmanagedType.BStr)] string text, RalteRex.Rectangle destRect, SpecialEffectsTextStyle textStyle, SpecialEffectsTextAlignmentFlags textAlignment, int xDepth, int yDepth, RalteRex.RasterColor textColor, RalteRex.RasterColor shadowColor, RalteRex.RasterColor hiliteColor, RalteRex.Font textFont, RalteRex.RasterImage foreImage);

		/// <summary>
		/// This form passes the font and foreground image as int handles. DispId 9 takes the same
		/// inputs as objects.
		/// </summary>
		[DispId(8)]
		void DrawRotated3dText(int hdc, [MarshalAs(UnmanagedType.BStr)] string text, RalteRex.Rectangle destRect, int angle, SpecialEffectsTextStyle textStyle, SpecialEffectsTextAlignmentFlags textAlignment, int xDepth, int yDepth, RalteRex.RasterColor textColor, RalteRex.RasterColor shadowColor, RalteRex.RasterColor hiliteColor, int textHfont, int foreImageHdc);

		/// <summary>
		/// This is the object-based twin of DispId 8. Keep the two parameter lists aligned except
		/// for the last two arguments.
		/// </summary>
		[DispId(9)]
		void DrawRotated3dText(int hdc, [MarshalAs(UnmanagedType.BStr)] string text, RalteRex.Rectangle destRect, int angle, SpecialEffectsTextStyle textStyle, SpecialEffectsTextAlignmentFlags textAlignment, int xDepth, int yDepth, RalteRex.RasterColor textColor, RalteRex.RasterColor shadowColor, RalteRex.RasterColor hiliteColor, RalteRex.Font textFont, RalteRex.RasterImage foreImage);

		// Shape methods
		[DispId(10)]
		void Draw3dShape(int hdc, SpecialEffectsShape shape, RalteRex.Rectangle destRect, RalteRex.RasterColor backColor, int backImageHdc, RalteRex.Rectangle backRect, SpecialEffectsBackStyle backStyle, RalteRex.RasterColor fillColor, SpecialEffectsFillStyle fillStyle, RalteRex.RasterColor borderColor, SpecialEffectsBorderStyle borderStyle, int borderWidth, RalteRex.RasterColor innerHiliteColor, RalteRex.RasterColor innerShadowColor, SpecialEffectsInnerStyle innerStyle, int innerWidth, RalteRex.RasterColor outerHiliteColor, RalteRex.RasterColor outerShadowColor, SpecialEffectsOuterStyle outerStyle, int outerWidth, int shadowX, int shadowY, RalteRex.RasterColor shadowColor, int shapeHrgn);

		/// <summary>
		/// This is the object-based twin of DispId 10. The back image comes as a RasterImage
		/// instead of a device-context handle.
		/// </summary>
		[DispId(11)]
		void Draw3dShape(int hdc, SpecialEffectsShape shape, RalteRex.Rectangle destRect, RalteRex.RasterColor backColor, RalteRex.RasterImage backImage, RalteRex.Rectangle backRect, SpecialEffectsBackStyle backStyle, RalteRex.RasterColor fillColor, SpecialEffectsFillStyle fillStyle, RalteRex.RasterColor borderColor, SpecialEffectsBorderStyle borderStyle, int borderWidth, RalteRex.RasterColor innerHiliteColor, RalteRex.RasterColor innerShadowColor, SpecialEffectsInnerStyle innerStyle, int innerWidth, RalteRex.RasterColor outerHiliteColor, RalteRex.RasterColor outerShadowColor, SpecialEffectsOuterStyle outerStyle, int outerWidth, int shadowX, int shadowY, RalteRex.RasterColor shadowColor, int shapeRegion);

		// Frame enhancer
		[DispId(12)]
		RalteRex.Rectangle DrawFrame(int hdc, RalteRex.Rectangle destRect, SpecialEffectsFrameStyleFlags frameStyle, int frameWidth, RalteRex.RasterColor frameColor, int innerWidth, RalteRex.RasterColor innerColor1, RalteRex.RasterColor innerColor2, int outerWidth, RalteRex.RasterColor outerColor1, RalteRex.RasterColor outerColor2);

		// Effect methods
		[DispId(14)]
		void DrawEffect(int srcHdc, RalteRex.Point srcPoint, int destHdc, RalteRex.Rectangle destRect, SpecialEffectsType effectType, int grain, int delay, int speed, int cycles, int pass, int maxPass, bool transparency, RalteRex.RasterColor transparentColor, int wandWidth, RalteRex.RasterColor wandColor, int rasterOperation);

		// Transition methods
		[DispId(16)]
		void PaintTransition(int hdc, SpecialEffectsTransitionStyle transitionStyle, RalteRex.RasterColor backColor, RalteRex.RasterColor foreColor, int steps, RalteRex.Rectangle destRect, SpecialEffectsType effectType, int grain, int delay, int speed, int cycles, int pass, int maxPass, bool transparency, RalteRex.RasterColor transparentColor, int wandWidth, RalteRex.RasterColor wandColor, int rasterOperation);

		// Image methods
		[DispId(18)]
		void PaintImage(int hdc, RalteRex.RasterImage image, RalteRex.Rectangle src, RalteRex.Rectangle srcClip, RalteRex.Rectangle dest, RalteRex.Rectangle destClip, SpecialEffectsType effectType, int grain, int delay, int speed, int cycles, int pass, int maxPass, bool transparency, RalteRex.RasterColor transparentColor, int wandWidth, RalteRex.RasterColor wandColor, RalteRex.RasterPaintProperties paintProperties);

		/// <summary>
		/// PaintImageEffect and PaintImageRegionEffect share one parameter list. Only the DispId
		/// and the method name pick which operation runs.
		/// </summary>
		[DispId(20)]
		void PaintImageEffect(int hdc, RalteRex.RasterImage image, RalteRex.Rectangle src, RalteRex.Rectangle srcClip, RalteRex.Rectangle dest, RalteRex.Rectangle destClip, RalteRex.RasterPaintProperties paintProperties, SpecialEffectsType effectType);

		[DispId(22)]
		void PaintImageRegionEffect(int hdc, RalteRex.RasterImage image, RalteRex.Rectangle src, RalteRex.Rectangle srcClip, RalteRex.Rectangle dest, RalteRex.Rectangle destClip, RalteRex.RasterPaintProperties paintProperties, SpecialEffectsType effectType);

		// Event methods
		[DispId(23)]
		void EnableEvent(SpecialEffectsProcessorEventsIDs EventNameStringId);
		/// <summary>
		/// The argument is a SpecialEffectsProcessorEventsIDs value, where OnProgress is 0.
		/// Disabling an event that was never enabled is not guarded here.
		/// </summary>
		[DispId(24)]
		void DisableEvent(SpecialEffectsProcessorEventsIDs EventNameStringId);
	}

	/// <summary>
	/// This is the outgoing event interface, with a GUID separate from the processor interface. Its
	/// OnProgress DispId of 1 is matched by name and id on the client side.
	/// </summary>
	[Guid("016502AE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface ISpecialEffectsProcessorEvents
	{
		// LEADSpecialEffectsProcessor event methods
		[DispId(1)]
		void OnProgress(int percent);
	}

	#region Enums

	[Guid("01652153-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum SpecialEffectsBackStyle
	{
		Transparent,
		Opaque,
		Translucent,
		TiledImage,
		TranslucentTiledImage,
	}

	[Guid("01652155-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum SpecialEffectsBorderStyle
	{
		Transparent,
		Solid,
		Dash,
		Dot,
		DashDot,
		DashDotDot,
	}

	[Guid("01652154-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum SpecialEffectsFillStyle
	{
		Solid,
		Transparent,
		Horizontal,
		Vertical,
		ForwardDiagonal,
		BackwardDiagonal,
		Cross,
		DiagonalCross,
	}

	[Guid("01652156-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum SpecialEffectsFrameStyleFlags
	{
		/// <summary>
		/// InnerInset, None and OuterInset are all 0, so an inset edge is simply the absence of the
		/// matching Raised bit. A test such as HasFlag(InnerInset) is therefore always true.
		/// </summary>
		InnerInset = 0x00000000,
		None = 0x00000000,
		OuterInset = 0x00000000,

		/// <summary>
		/// This is a bit flag to be OR-ed with the others. For example, InnerRaised | OuterRaised |
		/// AdjustRectangle = 0x111.
		/// </summary>
		InnerRaised = 0x00000001,

		OuterRaised = 0x00000010,

		AdjustRectangle = 0x00000100,
	}

	[Guid("01652158-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum SpecialEffectsGradientStyle
	{
		// line gradients
		LineClass = 1000,   // starting value of gradient class
		/// <summary>
		/// Each gradient family starts on a multiple of 1000, so value / 1000 gives the family: 1
		/// is line, 2 is angle, 3 is rectangle, 4 is ellipse and 5 is cone. Members count up by one
		/// from each Class value, which puts LineMax at 1015.
		/// </summary>
		LineLToR = LineClass,   // starting value of line gradients
		LineRToL,
		LineTToB,
		LineBToT,
		LineLTToRB,
		LineLBToRT,
		LineRTToLB,
		LineRBToLT,
		Line2LAndRToC,
		Line2CToLAndR,
		Line2TAndBToC,
		Line2CToTAndB,
		Line2LTAndRBToC,
		Line2CToLTAndRB,
		Line2RTAndLBToC,
		Line2CToRTAndLB,
		/// <summary>
		/// The Class and Max aliases bound each family's range. A new member added inside a family
		/// must come before its Max alias and move that alias, or range checks built on Class..Max
		/// will miss it.
		/// </summary>
		LineMax = Line2CToRTAndLB,   // ending value of line gradient
    
		// angle gradients
		AngleToLT = 2000,       // starting value of gradient class
		AngleClass = AngleToLT,     // starting value of angle gradients
		AngleToLB,
		AngleToRT,
		AngleToRB,
		AngleFromLT,
		AngleFromLB,
		AngleFromRT,
		AngleFromRB,
		/// <summary>
		/// AngleMax is 2007.
		/// </summary>
		AngleMax = AngleFromRB, // ending value of angle gradients
    
		// rectangle gradient
		RectangleClass = 3000,  // starting value of gradient class
		RectangleToC = RectangleClass,
		RectangleFromC,
		RectangleMax = RectangleFromC,
    
		//  ellipse gradient
		EllipseClass = 4000,    // starting value of gradient class
		EllipseToC = EllipseClass,
		EllipseFromC,
		EllipseMax = EllipseFromC,

		//  cone gradient
		ConeClass = 5000,
		ConeFromL = ConeClass,      // starting value of cone gradients
		ConeFromR,
		ConeFromT,
		ConeFromB,
		ConeFromLT,
		ConeFromLB,
		ConeFromRT,
		ConeFromRB,
		ConeMax = ConeFromRB, // ending value of cone gradients
	}

	[Guid("01652152-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum SpecialEffectsInnerStyle
	{
		None,
		Inset,
		Raised,
	}

	[Guid("01652151-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum SpecialEffectsOuterStyle
	{
		None,
		Inset,
		Raised,
	}

	[Guid("01652159-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum SpecialEffectsPatternStyle
	{
		/// <summary>
		/// These values do not line up with SpecialEffectsTransitionStyle. Here Transparent takes
		/// 1, so HorizontalLine is 2, while the transition enum's HorzLine is 1. Casting between
		/// the two enums shifts every pattern.
		/// </summary>
		Solid = 0,
		PatternClass = Solid,   // starting value of pattern class

		Transparent,
		HorizontalLine,
		VerticalLine,
		DownwardDiagonal,
		UpwardDiagonal,
		Cross,
		DiagonalCross,
		Max = DiagonalCross,
	}

	[Guid("01652216-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum SpecialEffectsProcessorEventsIDs
	{
		/// <summary>
		/// OnProgress is 0, the value passed to EnableEvent and DisableEvent.
		/// </summary>
		OnProgress,
	}
	;

	/// <summary>
	/// This delegate has the same shape as ISpecialEffectsProcessorEvents.OnProgress, so a progress
	/// handler can forward the percent argument unchanged.
	/// </summary>
	public delegate void SpecialEffectsProgressDelegate(int percent);

	[Guid("0165214E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum SpecialEffectsShape
	{
		// square
		Square = 1000,  // starting value of square class
		/// <summary>
		/// Shapes use the same family-by-thousands layout as the gradients. For example, Circle90LT
		/// is 7001 and Arrow4LAndTAndRAndB is 11014.
		/// </summary>
		SquareClass = Square,   // starting value of square class
		SquareRounded,
		SquareMax = SquareRounded,  // the ending value of square class

		// rectangle shapes
		Rectangle = 2000,   // start value of rectangle class
		RectangleClass = Rectangle,   // start value of rectangle class
		RectangleRounded,
		RectangleMax = RectangleRounded,     // end value of rectangle class

		// parallelogram shapes
		ParallelogramL = 3000,  // starting value of parallelogram class
		ParallelogramClass = ParallelogramL, // starting value of parallelogram class
		ParallelogramR,
		ParallelogramT,
		ParallelogramB,
		ParallelogramMax = ParallelogramB,   // ending value of parallelogram class

		// trapezoid shapes
		TrapezoidL = 4000,  // starting value of trapezoid class
		TrapezoidClass = TrapezoidL, // starting value of trapezoid class
		TrapezoidR,
		TrapezoidT,
		TrapezoidB,
		TrapezoidMax = TrapezoidB,   // ending value of trapezoid class

		// triangle shapes
		// equilateral
		TriangleEquilateralL = 5000,   // starting value of triangle class
		/// <summary>
		/// The equilateral, isosceles and right-triangle groups run on without a gap, giving one
		/// triangle range from 5000 to 5011.
		/// </summary>
		TriangleClass = TriangleEquilateralL,   // starting value of triangle class
		TriangleEquilateralR,
		TriangleEquilateralT,
		TriangleEquilateralB,
		// isosceles
		TriangleIsoscelesL,
		TriangleIsoscelesR,
		TriangleIsoscelesT,
		TriangleIsoscelesB,
		// right
		TriangleRightLT,
		TriangleRightLB,
		TriangleRightRT,
		TriangleRightRB,
		TriangleMax = TriangleRightRB,   // ending value of triangle class

		// other shapes
		Octagon = 6000,     // starting value of other class
		OtherClass = Octagon,   // starting value of other class
		Diamond,
		Pentagon,
		Hexagon,
		Line,
		/// <summary>
		/// Region is 6005.
		/// </summary>
		Region,
		OtherMax = Region,    // ending value of other class

		// circle shapes
		Circle = 7000,      // starting value of circle class
		CircleClass = Circle,   // starting value of circle class
		// 90-degree slices
		Circle90LT,
		Circle90LB,
		Circle90RT,
		Circle90RB,
		// 180-degree slices
		Circle180L,
		Circle180R,
		Circle180T,
		Circle180B,
		// 270-degree slices
		Circle270LT,
		Circle270LB,
		Circle270RT,
		Circle270RB,
		CircleMax = Circle270RB,     // ending value of circle class

		// ellipse shapes
		Ellipse = 8000,     // starting value of ellipse class
		EllipseClass = Ellipse,     // starting value of ellipse class
		// 90-degree slices
		Ellipse90LT,
		Ellipse90LB,
		Ellipse90RT,
		Ellipse90RB,
		// 180-degree slices
		Ellipse180L,
		Ellipse180R,
		Ellipse180T,
		Ellipse180B,
		// 270-degree slices
		Ellipse270LT,
		Ellipse270LB,
		Ellipse270RT,
		Ellipse270RB,
		EllipseMax = Ellipse270RB,   // ending value of ellipse class

		// star shapes
		Star4 = 9000,   // starting value of star class
		StarClass = Star4, // starting value of star class
		Star5,
		Star8,
		Star16,
		Star24,
		Star32,
		StarMax = Star32,    // ending value of star class

		// cross shapes
		CrossSMALL = 10000,   // starting value of cross class
		CrossClass = CrossSMALL,   // starting value of cross class
		CrossMEDIUM,
		CrossLARGE,
		CrossMax = CrossLARGE,   // ending value of cross class

		// arrow shapes
		// single direction
		ArrowL = 11000,     // start value of arrow class
		ArrowClass = ArrowL,     // start value of arrow class
		ArrowR,
		ArrowT,
		ArrowB,
		// double direction
		Arrow2LAndR,
		Arrow2TAndB,
		Arrow2LAndT,
		Arrow2LAndB,
		Arrow2RAndT,
		Arrow2RAndB,
		// tripple direction
		Arrow3LAndTAndR,
		Arrow3TAndRAndB,
		Arrow3LAndBAndR,
		Arrow3LAndTAndB,
		// four direction
		Arrow4LAndTAndRAndB,
		ArrowMax = Arrow4LAndTAndRAndB,   // end value of arrow class
	};

	[Guid("0165214F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum SpecialEffectsTextAlignmentFlags
	{
		/// <summary>
		/// None, Left and Top are all 0, so left and top alignment are the absence of the other
		/// bits and cannot be tested for with HasFlag.
		/// </summary>
		None = 0x00000000,
		Left = 0x00000000,
		Top = 0x00000000,
		/// <summary>
		/// The horizontal bits sit at 0x0F0, the vertical bits at 0xF00 and WordWrap at 0xF000. One
		/// choice from each can be OR-ed together, for example HorizontalCenter | Bottom | WordWrap
		/// = 0x1210.
		/// </summary>
		HorizontalCenter = 0x00000010,
		Right = 0x00000020,
		VerticalCenter = 0x00000100,
		Bottom = 0x00000200,
		WordWrap = 0x00001000,
	}

	[Guid("01652150-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum SpecialEffectsTextStyle
	{
		Normal,
		InsetLight,
		InsetHeavy,
		RaisedLight,
		RaisedHeavy,
		DropShadow,
		BlockShadow,
		OutlineBlock,

		InsetExtraLight,
		InsetExtraHeavy,
		RaisedExtraLight,
		RaisedExtraHeavy
	}

	[Guid("01652157-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum SpecialEffectsTransitionStyle
	{
		/// <summary>
		/// Pattern values 0 to 6 follow their own order, which differs from
		/// SpecialEffectsPatternStyle. The gradient values from 1000 up match
		/// SpecialEffectsGradientStyle number for number.
		/// </summary>
		Solid = 0,    // just the foreground color
		PatternClass = Solid,      // start value of pattern class

		HorzLine,
		VertLine,
		DownwardDiagnoal,
		UpwardDiagnoal,
		Cross,
		DiagCross,
		PatternMax = DiagCross,

		LineLToR = 1000,       // start value of gradient class
		LineClass = LineLToR, // start value of line gradients
		LineRToL,
		LineTToB,
		LineBToT,
		LineLTToRB,
		LineLBToRT,
		LineRTToLB,
		LineRBToLT,
		Line2LAndRToC,
		Line2CToLAndR,
		Line2TAndBToC,
		Line2CToTAndB,
		Line2LTAndRBToC,
		Line2CToLTAndRB,
		Line2RTAndLBToC,
		Line2CToRTAndLB,
		LineMax = Line2CToRTAndLB,

		AngleToLT = 2000,         // start value of gradient class
		AngleClass = AngleToLT, // start value of angle gradients
		AngleToLB,
		AngleToRT,
		AngleToRB,
		AngleFromLT,
		AngleFromLB,
		AngleFromRT,
		/// <summary>
		/// AngleMax is declared before AngleFromRB here, but both are 2007, the same as in
		/// SpecialEffectsGradientStyle.
		/// </summary>
		AngleMax,       // end value of angle gradients
		AngleFromRB = AngleMax,

		RectangleClass = 3000,    // start value of gradient class
		RectangleToC = RectangleClass,
		/// <summary>
		/// RectangleMax and RectangleFromC are both 3001.
		/// </summary>
		RectangleMax,      // end value of rectangle gradient
		RectangleFromC = RectangleMax,

		EllipseClass = 4000,        // start value of gradient class
		EllipseToC = EllipseClass,
		/// <summary>
		/// EllipseFromC is given 4001 explicitly. This equals EllipseClass + 1, so moving
		/// EllipseClass without updating this line would split the range.
		/// </summary>
		EllipseFromC = 4001,
		EllipseMax = EllipseFromC,

		ConeClass = 5000,
		ConeFromL = ConeClass,      // start value of cone gradients
		ConeFromR,
		ConeFromT,
		ConeFromB,
		ConeFromLT,
		ConeFromLB,
		ConeFromRT,
		ConeFromRB,
		ConeMax = ConeFromRB,        // end value of cone gradients
	}

	#endregion
}
