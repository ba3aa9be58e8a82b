using System;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
   /// <summary>
   /// Specifies how to transfer documents using TWAIN.
   /// </summary>
   /// <remarks>
   /// Note: In buffered, streamed or native memory transfer, the buffers are generally
   /// stripped. The Source is usually able to provid the buffer height, though.
   /// </remarks>
   [ComVisible(true)]
   [Guid("01652166-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainTransferMechanism
   {
      /// <summary>
      /// Native transfer. This is unsupported. Use Memory transfer instead.
      /// </summary>
      Native        = 0, 
      /// <summary>
      /// File transfer.
      /// </summary>
      File          = 1, 
      /// <summary>
      /// Buffered memory transfer.
      /// </summary>
      Memory        = 2, 
      /// <summary>
      /// File transfer without a PreScan phase.
      /// </summary>
      File2        = 3,
   }
}
