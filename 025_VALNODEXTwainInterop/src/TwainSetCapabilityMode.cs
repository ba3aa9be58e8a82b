using System;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
   /// <summary>
   /// Specifies the mode to use when setting the value of a TWAIN capability.
   /// </summary>
   [ComVisible(true)]
   [Guid("01652163-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainSetCapabilityMode
   {
      /// <summary>
      /// Set the capability to a single value. That value is set in the machine's running state.
      /// </summary>
      Set = 1,
      /// <summary>
      /// Reset the capability to its default status (if it has one).
      /// </summary>
      Reset = 2,
   }
}
