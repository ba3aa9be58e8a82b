using System;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
   /// <summary>
   /// Specifies the TWAIN startup flags.
   /// </summary>
   [ComVisible(true)]
   [Guid("01652161-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainStartupFlags
   {
      /// <summary>
      /// None of the starup flags.
      /// </summary>
      None = 0,
      /// <summary>
      /// Flag used to force multi-threaded apartment model mode during initialization.
      /// </summary>
      InitializeMultithreaded = 1,
   }
}
