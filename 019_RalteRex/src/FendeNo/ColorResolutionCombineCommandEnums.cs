/*
 * Declares the COM-visible enums and the callback delegate used to set up color-resolution and
 * combine commands, each enum with a fixed Guid so COM clients see a stable type identity. Palette
 * and warp flags are single bits to OR together, while the combine flags pack several small fields
 * into one integer.
 */
using System;
using System.Runtime.InteropServices;    // For ComVisible
using System.Windows.Forms;

namespace FendeNo
{
   [ComVisible(true), Guid("01652120-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum ColorResolutionEventsIDs {
      OnData,
	}

   /// <summary>
   /// Plain sequential values 0 to 3, so one mode is chosen and modes are not combined.
   /// </summary>
   [ComVisible(true), Guid("01652121-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum ColorResolutionCommandMode {
      InPlace                 = 0,
      CreateDestinationImage  = 1,
      OnlyData                = 2,
      AllPages                = 3
   }

   [ComVisible(true), Guid("01652122-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum ColorResolutionCommandPaletteFlags
   {
      /// <summary>
      /// Each value is one bit meant for combining with |; for example, Optimized | FastMatch =
      /// 0x0022, and None (0) means no bit is set.
      /// </summary>
      None                    = 0,
      Fixed                   = 0x0001,
      Optimized               = 0x0002,
      Identity                = 0x0008,
      UsePalette              = 0x0010,
      FastMatch               = 0x0020,
      Netscape                = 0x0040,
      SlowMatch               = 0x0200,
      FavorPureColors         = 0x0400
   }

   /// <summary>
   /// The handler gets cancel by reference, so setting it to true is visible to the caller once the
   /// call returns.
   /// </summary>
   public delegate void ColorResolutionCommandDataDelegate(
      ref bool cancel, int lines, RalteRex.RasterImage image);

   /// <summary>
   /// Bits 0–1 hold the source choice, bits 4–5 the destination, bits 8–11 the operation and bits
   /// 12–13 the result, so Source1 (0x3) contains SourceNot's bit and fields must be masked and
   /// compared rather than tested with HasFlag.
   /// </summary>
   [ComVisible(true), Guid("01652123-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum CombineFastCommandFlags
   {
      None                    = 0,
      SourceNot               = 0x0001,
      Source0                 = 0x0002,
      Source1                 = 0x0003,

      DestinationNot          = 0x0010,
      Destination0            = 0x0020,
      Destination1            = 0x0030,

      OperationOr             = 0x0100,
      /// <summary>
      /// OperationOr | Destination0 = 0x0100 | 0x0020 = 0x0120.
      /// </summary>
      SourceCopy              = OperationOr | Destination0,
      OperationXor            = 0x0200,
      OperationAdd            = 0x0300,
      OperationSubtractSource = 0x0400,
      OperationSubtractDestination = 0x0500,
      OperationMultiply       = 0x0600,
      OperationDivideSource   = 0x0700,
      OperationDivideDestination   = 0x0800,
      OperationAverage        = 0x0900,
      OperationMinimum        = 0x0A00,
      OperationMaximum        = 0x0B00,

      ResultNot               = 0x1000,
      Result0                 = 0x2000,
      Result1                 = 0x3000
   }

   [ComVisible(true), Guid("01652124-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum CombineWarpCommandFlags
   {
      None                    = 0,
      Bilinear                = 0x0001,
      Reserved1               = 0x0002,
      Reserved2               = 0x0004,
      Reserved3               = 0x0008,
      Reserved4               = 0x0010,
      Reserved5               = 0x0020,
      Reserved6               = 0x0040,
      Reserved7               = 0x0080,
      Reserved8               = 0x0100,
      Reserved9               = 0x0200,
   }
}
