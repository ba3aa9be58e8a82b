using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingEffectsInterop
{
/// <summary>
/// Types of anti-aliasing commands.
/// </summary>
[Guid( "016520B2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum AntiAliasingCommandType : int
{
   /// <summary> Anti-aliasing type 1.</summary>
   Type1 = 0,
   /// <summary> Anti-aliasing type 2.</summary>
   Type2 = 1,
   /// <summary> Anti-aliasing type 3.</summary>
   Type3 = 2,
   /// <summary> anti-aliasing based on diagonal gradients</summary>
   Diagonal,
   /// <summary> Anti-aliasing based on horizontal gradients.</summary>
   Horizontal,
   /// <summary> Anti-aliasing based on vertical gradients.</summary>
   Vertical
}

/// <summary>
/// Values that specify pre-defined bi-level filters to use with the <see cref="BinaryFilterCommand"/>.
/// </summary>
[ComVisible(true)]
[Guid( "016520B3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
public enum BinaryFilterCommandPredefined : int
{
   /// <summary>Omni-directional erosion filter.</summary>
   ErosionOmniDirectional = 0,

   /// <summary>Horizontal erosion filter.</summary>
   ErosionHorizontal = 1,

   /// <summary>Vertical erosion filter.</summary>
   ErosionVertical = 2,

   /// <summary>Diagonal erosion filter.</summary>
   ErosionDiagonal = 3,

   /// <summary>Omni-directional dilation filter.</summary>
   DilationOmniDirectional = 4,

   /// <summary>Horizontal dilation filter.</summary>
   DilationHorizontal = 5,

   /// <summary>Vertical dilation filter.</summary>
   DilationVertical = 6,

   /// <summary>Diagonal dilation filter.</summary>
   DilationDiagonal = 7
}

/// <summary>
/// Combine command flags.
/// </summary>
[Guid( "016520B4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum CombineCommandFlags 
{
   /// <summary>Use Master for the index source (default).</summary>
   ResultMaster = 0x00000000,

   /// <summary>Use Master for the index source (default).</summary>
   SourceMaster = 0x00000000,

   /// <summary>Result NOP in index source .</summary>
   ResultNop = 0x00000000,

   /// <summary>Destination NOP in index source .</summary>
   DestinationNop = 0x00000000,

   /// <summary>Source NOP in index source.</summary>
   SourceNop = 0x00000000,

   /// <summary>Use Master for the destination index.</summary>
   DestinationMaster = 0,

   /// <summary>AND operation.</summary>
   OperationAnd = 0x00000000,
   
   /// <summary>Source to be NOT.</summary>
   SourceNot  = 0x00000001,

   /// <summary>Source to be 0.</summary>
   Source0    = 0x00000002,

   /// <summary>Source to be 1.</summary>
   Source1    = 0x00000003,

   /// <summary>Destination to be NOT.</summary>
   DestinationNot = 0x00000010,

   /// <summary>Destination to be 0.</summary>
   Destination0   = 0x00000020,

   /// <summary>Destination to be 1.</summary>
   Destination1   = 0x00000030,

   /// <summary>OR operation.</summary>
   OperationOr    = 0x00000100,

   /// <summary>COPY source operation.</summary>
   SourceCopy     = 0x00000120,

   /// <summary>XOR operation.</summary>
   OperationXor    = 0x000000200,

   /// <summary>ADD operation.</summary>
   OperationAdd    = 0x00000300,

   /// <summary>subtract from Source.</summary>
   OperationSubtractSource    = 0x00000400, 

   /// <summary>subtract from destination.</summary>
   OperationSubtractDestination  = 0x00000500,

   /// <summary>MULTIPLY operation.</summary>
   OperationMultiply      = 0x00000600,

   /// <summary>divide Source.</summary>
   OperationDivideSource       = 0x00000700,

   /// <summary>divide Destination.</summary> 
   OperationDivideDestination    = 0x00000800,

   /// <summary>Average operation.</summary>
   OperationAverage   = 0x00000900,

   /// <summary>Minimum operation.</summary>
   OperationMinimum   = 0x00000a00,

   /// <summary>Maximum operation.</summary> 
   OperationMaximum   = 0x00000b00,

   /// <summary>absolute difference operation.</summary>
   AbsoluteDifference = 0x00000c00,   

   /// <summary>Result NOT.</summary>
   ResultNot          = 0x00001000,
   
   /// <summary>Result to be 0.</summary>
   Result0            = 0x00002000,
   
   /// <summary>Result to be 1.</summary>
   Result1            = 0x00003000,
   
   /// <summary>Source red.</summary>
   SourceRed         = 0x00010000,

   /// <summary>Source green.</summary>
   SourceGreen         = 0x00020000,

   /// <summary>Source blue.</summary>
   SourceBlue        = 0x00030000,


   /// <summary>Destination red.</summary>
   DestinationRed      = 0x00100000,

   /// <summary>Destination green.</summary>
   DestinationGreen      = 0x00200000,

   /// <summary>Destination blue.</summary>
   DestinationBlue     = 0x00300000,
   

   /// <summary>Result red.</summary>
   ResultRed         = 0x01000000,

   /// <summary>Result green.</summary>
   ResultGreen         = 0x02000000,

   /// <summary>Result blue.</summary>
   ResultBlue        = 0x03000000
}

/// <summary>
/// Types of contour filter commands.
/// </summary>
[Guid( "016520B5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum ContourFilterCommandType : int
{
   /// <summary>Basic operation.</summary>
   Thin = 0,

   /// <summary>Links black and white together.</summary>
   LinkBlackWhite = 1,

   /// <summary>Links gray together.</summary>
   LinkGray = 2,

   /// <summary>Links color together.</summary>
   LinkColor = 3,

   /// <summary>Approximate color.</summary>
   ApproxColor = 4
}

/// <summary>
/// Cubism command flags.
/// </summary>
[Guid( "016520B6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum CubismCommandFlags : int
{
   /// <summary>No flags.</summary>
   None = 0,
   /// <summary>Preserve background.</summary>
   Background = 0x00000001,
   /// <summary>Preserve color.</summary>
   Color = 0x00000002,
   /// <summary>Squares.</summary>
   Square = 0x00000010,
   /// <summary>Rectangles.</summary>
   Rectangle = 0x00000020,
   /// <summary>Random.</summary>
   Random = 0x00000100,
   /// <summary>Oriented.</summary>
   Oriented = 0x00000200
}

/// <summary>
/// Specified curve types.
/// </summary>
[Guid( "016520BB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum CurvePointsType : int
{
   /// <summary>The default 16 point curve.</summary>
   Curve = 0,

   ///<summary>The 16 point linear curve.</summary>
   Linear = 1
}

/// <summary>
/// De-interlace command flags.
/// </summary>
[Guid( "016520B7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum DeinterlaceCommandFlags : int
{
   /// <summary>No flags (default).</summary>
   None = 0x00000000,

   /// <summary>Normal style.</summary>
   Normal = 0x00000001,

   /// <summary>Interpolate to smooth the image.</summary>
   Smooth = 0x00000002,

   /// <summary>Odd lines.</summary>
   Odd = 0x00000010,

   /// <summary>Even lines.</summary>
   Even = 0x00000020
}

/// <summary>
/// Displacement command flags.
/// </summary>
[Guid( "016520B8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum DisplacementCommandFlags : int
{
   /// <summary>Tile the image (default).</summary>
   Tile = 0,

   /// <summary>Fill the resulting unknown pixels with the specific color.</summary>
   Color = 0,

   /// <summary>Repeat existing pixels.</summary>
   Repeat = 1,

   /// <summary>Use existing pixels without any modification.</summary>
   NoChange = 2,

   /// <summary>Calculate the coordinates of the unknown pixel and take the color from this coordinates.</summary>
   WrapAround = 3,

   /// <summary>Stretch to fit the image.</summary>
   StretchToFit = 0x00000010
}

/// <summary>
/// Edge detection command flags.
/// </summary>
[Guid( "016520B9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum EdgeDetectEffectCommandType : int
{
   /// <summary>Smooth edge detection.</summary>
   Smooth = 0,

   /// <summary>Sharper edge detection.</summary>
   Solid = 1
} 

/// <summary>
/// Specifies edge detection algorithms.
/// </summary>
[Guid( "016520BA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum EdgeDetectorCommandType : int
{
   /// <summary>Sobel vertical.</summary>
   SobelVertical = 257,

   /// <summary>Sobel horizontal.</summary>
   SobelHorizontal = 258,

   /// <summary>Sobel both.</summary>
   SobelBoth = 259,

   /// <summary>Prewitt vertical.</summary>
   PrewittVertical = 513,

   /// <summary>Prewitt horizontal.</summary>
   PrewittHorizontal = 514,

   /// <summary>Prewitt both.</summary>
   PrewittBoth = 515,

   /// <summary>Laplace 1.</summary>
   Laplace1 = 769,

   /// <summary>Laplace 2.</summary>
   Laplace2 = 770,

   /// <summary>Laplace 3.</summary>
   Laplace3 = 771,

   /// <summary>Laplace diagonal.</summary>
   LaplaceDiagonal = 772,

   /// <summary>Laplace horizontal.</summary>
   LaplaceHorizontal = 773,

   /// <summary>Laplace vertical.</summary>
   LaplaceVertical = 774,

   /// <summary>Gradient north.</summary>
   GradientNorth = 1025,

   /// <summary>Gradient northeast.</summary>
   GradientNorthEast = 1026,

   /// <summary>Gradient east.</summary>
   GradientEast = 1027,

   /// <summary>Gradient southeast.</summary>
   GradientSouthEast = 1028,

   /// <summary>Gradient south.</summary>
   GradientSouth = 1029,

   /// <summary>Gradient southwest.</summary>
   GradientSouthWest = 1030,

   /// <summary>Gradient west.</summary>
   GradientWest = 1031,
   
   /// <summary>Gradient northwest</summary>
   GradientNorthWest = 1032
}

/// <summary>
/// Emboss command directions.
/// </summary>
[Guid( "016520BD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum EmbossCommandDirection : int
{
   /// <summary>North.</summary>
   North = 0,

   /// <summary>Northeast.</summary>
   NorthEast,

   /// <summary>East.</summary>
   East,

   /// <summary>Southeast.</summary>
   SouthEast,

   /// <summary>South.</summary>
   South,

   /// <summary>Southwest.</summary>
   SouthWest,

   /// <summary>West.</summary>
   West,

   /// <summary>Northwest.</summary>
   NorthWest
} 

/// <summary>
/// Faded mask command flags.
/// </summary>
[Guid( "016520BE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum FadedMaskCommandFlags : int
{
   /// <summary>No flags (default).</summary>
   None = 0x00000000,

   /// <summary>Fade out (otherwise fade in).</summary>
   FadeOutsideRegion = 0x00000001,

   /// <summary>
   /// Each value in this enum is a distinct single bit, so flags can be OR-ed together. For
   /// example, FadeOutsideRegion | FillWithDumpColor gives 0x00000003. Keep new values on unused
   /// bits, because a value that overlaps an existing bit cannot be told apart from that flag once
   /// combined.
   /// </summary>
   FillWithDumpColor = 0x00000002,

   /// <summary>
   /// DumpColorStart is bit 0x00000004. It is independent of FillWithDumpColor (0x00000002), so
   /// either can be set without the other. For example, setting both gives 0x00000006.
   /// </summary>
   DumpColorStart = 0x00000004,

   /// <summary>
   /// FadeWhiteToBlack occupies bit 0x00000008. None (0) is the default, so leaving this bit clear
   /// selects the opposite fade order.
   /// </summary>
   FadeWhiteToBlack = 0x00000008,

   /// <summary>
   /// NoTransparencyFill is bit 0x00000010, the first bit above the low nibble. For example, all
   /// five lower flags OR-ed together give 0x0000001F.
   /// </summary>
   NoTransparencyFill = 0x00000010,

   /// <summary>
   /// TransparencyAsDump is bit 0x00000020, the highest bit defined here. Setting every flag in
   /// this enum yields 0x0000003F. The enum is COM-visible with a fixed Guid, so these numeric
   /// values are part of the interop contract and should not be renumbered.
   /// </summary>
   TransparencyAsDump = 0x00000020
}

/// <summary>
/// Functional lookup table flags.
/// </summary>
[Guid( "016520BC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum FunctionalLookupTableFlags : int
{
   /// <summary>Exponential.</summary>
   Exponential = 0,

   /// <summary>Logarithm.</summary>
   Logarithm = 1,

   /// <summary>Linear.</summary>
   Linear = 2,

   /// <summary>Sigmoid.</summary>
   Sigmoid = 3,
   
   /// <summary>Signed flag</summary>
   Signed = 0x00000010
}
} // Namespace VALNODEXImageProcessingEffectsInterop
