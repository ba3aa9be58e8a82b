// Stands in for the imaging toolkit's special-effects enumerations (Leadtools.ImageProcessing.SpecialEffects). Each copies the numeric values
// of the wrapper enum of the same name in 018_VALNODEXImageProcessingSpecialEf that is cast to and from it.
using System;

namespace Leadtools.ImageProcessing.SpecialEffects
{
	[Flags]
	public enum AgingCommandFlags
	{
		AddVerticalScratch = 1,
		AddHorizontalScratch = 2,
		ScratchInverse = 0,
		AddDust = 4,
		DustInverse = 0,
		AddPits = 8,
		PitsInverse = 0,
		ScratchColor = 16,
		DustColor = 32,
		PitsColor = 64,
		AddNothing = 0
	}

	[Flags]
	public enum BendCommandFlags
	{
		Repeat = 1,
		NoChange = 2,
		Normal = 0,
		WithoutRotate = 16,
		Rotate = 0,
		Color = 0,
		Horizontal = 256,
		Vertical = 512
	}

	[Flags]
	public enum BricksTextureCommandFlags
	{
		SmoothedOutEdges = 1,
		SmoothedInEdges = 2,
		ColoredMortar = 16,
		TransparentMortar = 0,
		SolidEdges = 0,
		None = 0
	}

	[Flags]
	public enum CanvasCommandFlags
	{
		TileFit = 0,
		TileShift = 16,
		ResizeNormal = 0,
		ResizeResample = 2,
		ResizeBicubic = 4
	}

	public enum CloudsCommandType
	{
		Pure = 0,
		Difference = 1,
		Opacity = 2
	}

	[Flags]
	public enum ColoredBallsCommandFlags
	{
		None = 0,
		ShadingSingle = 0x1,
		ShadingLeftRight = 0x2,
		ShadingTopBottom = 0x3,
		ShadingCircular = 0x4,
		ShadingElliptical = 0x5,
		Sticker = 0x10,
		Ball = 0x20,
		BackGroundImage = 0x100,
		BackGroundColor = 0x200,
		BallsColorMask = 0x1000,
		BallsColorOpacity = 0x2000
	}

	public enum CylinderCommandType
	{
		Horizontal = 0,
		Vertical = 1
	}

	[Flags]
	public enum DiceEffectCommandFlags
	{
		None = 0,
		Border = 0x1,
		Size = 0x10,
		Count = 0x20,
		ResizeImage = 0x100
	}

	[Flags]
	public enum DrawStarCommandFlags
	{
		Inside = 0,
		Outside = 0x1,
		Inner = 0x10
	}

	[Flags]
	public enum FreeHandShearCommandFlags
	{
		Horizontal = 0,
		Color = 0,
		Repeat = 0x1,
		NoChange = 0x2,
		Vertical = 0x10
	}

	[Flags]
	public enum FreeHandWaveCommandFlags
	{
		Period = 0,
		Color = 0,
		Repeat = 0x1,
		NoChange = 0x2,
		Frequency = 0x10
	}

	[Flags]
	public enum FreePlaneBendCommandFlags
	{
		Color = 0,
		Repeat = 0x1,
		NoChange = 0x2,
		Horizontal = 0x10,
		Vertical = 0x20,
		HorizontalVertical = (Horizontal | Vertical)
	}

	[Flags]
	public enum FreeRadialBendCommandFlags
	{
		Rotate = 0,
		Color = 0,
		Repeat = 0x1,
		NoChange = 0x2,
		WithoutRotate = 0x10
	}

	[Flags]
	public enum FunctionalLightCommandFlags
	{
		None = 0,
		LinearInner = 0x1,
		LinearOuter = 0x2,
		QuadraticInner = 0x4,
		QuadraticOuter = 0x8,
		Unidirection = 0x10,
		Circles = 0x20,
		Addition = 0x40,
		Multiply = 0x80,
		LinearQuadratic = 0x1000,
		Trigonometry = 0x2000,
		Freehand = 0x4000
	}

	[Flags]
	public enum GlassEffectCommandFlags
	{
		None = 0,
		WidthFrequency = 0x1,
		WidthPeriod = 0x2,
		HeightFrequency = 0x10,
		HeightPeriod = 0x20
	}

	public enum LensFlareCommandType
	{
		Type1 = 0,
		Type2 = 1,
		Type3 = 2
	}

	public enum LightCommandType
	{
		Spot,
		Directional
	}

	[Flags]
	public enum MosaicTilesCommandFlags
	{
		ShadowFlat = 0,
		Cartesian = 0,
		Polar = 1,
		ShadowRGB = 16,
		ShadowGray = 32
	}

	[Flags]
	public enum NoiseLayoutType
	{
		PF_Pure = 0,
		PF_Circle = 0,
		PF_Combine = 1,
		PF_Difference = 2,
		PF_Line = 0x10,
		PF_Random = 0x20
	}

	public enum PerspectiveCommandType
	{
		Image = 1,
		Color = 2
	}

	[Flags]
	public enum PixelateCommandFlags
	{
		Maximum = 0,
		Minimum = 1,
		Average = 2,
		Rectangle = 16,
		Radial = 32,
		WidthFrequency = 256,
		WidthPeriod = 512,
		HeightFrequency = 1024,
		HeightPeriod = 2048
	}

	[Flags]
	public enum PlaneCommandFlags
	{
		None = 0,
		Color = 1,
		NoChange = 2,
		Left = 16,
		Right = 32,
		Up = 64,
		Down = 128
	}

	[Flags]
	public enum PlasmaCommandFlags
	{
		Hue = 0,
		Vertical = 0,
		Horizontal = 1,
		Diagonal = 2,
		Cross = 3,
		Circular = 4,
		Random1 = 5,
		Random2 = 6,
		Rgb1 = 16,
		Rgb2 = 32,
		CustomColor = 48
	}

	[Flags]
	public enum PointillistCommandFlags
	{
		None = 0,
		BackGroundImage = 1,
		BackGroundColor = 2,
		Sticker = 16,
		Point = 32
	}

	[Flags]
	public enum PolarCommandFlags
	{
		Color = 0,
		CartToPolar = 0,
		Repeat = 1,
		NoChange = 2,
		PolarToCart = 0x10
	}

	[Flags]
	public enum PunchCommandFlags
	{
		Rotate = 0,
		Color = 0,
		Repeat = 1,
		NoChange = 2,
		WithoutRotate = 0x10
	}

	[Flags]
	public enum PuzzleEffectCommandFlags
	{
		None = 0,
		Border = 1,
		Shuffle = 2,
		Size = 16,
		Count = 32,
		Resize = 0x100
	}

	[Flags]
	public enum RadialWaveCommandFlags
	{
		Period = 0,
		Color = 0,
		Repeat = 1,
		NoChange = 2,
		Frequency = 16
	}

	[Flags]
	public enum RingEffectCommandFlags
	{
		Color = 0,
		Repeat = 1,
		NoChange = 2,
		FixedAngle = 0x10,
		Radius = 0x100,
		MaxRadius = 0x200
	}

	public enum RippleCommandType
	{
		Color = 0,
		Repeat = 1,
		NoChange = 2
	}

	[Flags]
	public enum RomanMosaicCommandFlags
	{
		Rectangular = 0,
		Flat = 0,
		Circular = 1,
		Both = 2,
		ColoredShadow = 16,
		GrayShadow = 32
	}

	public enum ShadowCommandAngle
	{
		East,
		NorthEast,
		North,
		NorthWest,
		West,
		SouthWest,
		South,
		SouthEast
	}

	public enum ShadowCommandType
	{
		ColoredShadow = 0,
		GrayShadow = 1
	}

	[Flags]
	public enum SphereCommandFlags
	{
		Rotate = 0,
		Color = 0,
		Repeat = 1,
		NoChange = 2,
		WithoutRotate = 0x10
	}

	[Flags]
	public enum TunnelCommandFlags
	{
		None = 0,
		Color = 1,
		NoChange = 2,
		WidthAxis = 16,
		HeightAxis = 32
	}

	[Flags]
	public enum VignnetCommandFlags
	{
		Fillin = 0,
		Square = 0,
		Rectangle = 1,
		Circle = 2,
		Ellipse = 3,
		FillOut = 16
	}

	[Flags]
	public enum WaveCommandFlags
	{
		Color = 0,
		SinWave = 0,
		Period = 0,
		Repeat = 1,
		NoChange = 2,
		Frequency = 16,
		CosWave = 256,
		SquareWave = 512,
		TriangleWave = 768
	}

	[Flags]
	public enum ZigZagCommandFlags
	{
		RadialWave = 0,
		Color = 0,
		Repeat = 1,
		NoChange = 2,
		PondRippleWave = 16
	}

	public enum ZoomWaveCommandType
	{
		Color = 0,
		Repeat = 1,
		NoChange = 2
	}
}
