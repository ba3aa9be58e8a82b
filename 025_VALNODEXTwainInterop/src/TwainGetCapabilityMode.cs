using System;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
   /// <summary>
   /// Specifies the mode to use when getting the value of a Twain capability.
   /// </summary>
   [ComVisible(true)]
   [Guid("01652162-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainGetCapabilityMode
   {
      /// <summary>
      /// Do not get the capability.
      /// </summary>
      DontGet = 0,
      /// <summary>
      /// Get the current value. The current value is the source's running value.
      /// </summary>
      GetCurrent = 3,
      /// <summary>
      /// Get the default value.
      /// </summary>
      GetDefault = 4,
      /// <summary>
      /// Get all values. This mode is not used to get the values of a one-value capability.
      /// </summary>
      GetValues = 5,
   }
}
