using System;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
   /// <summary>
   /// Speicfies the flags to use when displaying the datasource's user interface.
   /// </summary>
   [ComVisible(true)]
   [Guid("01652164-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainUserInterfaceFlags
   {
      /// <summary>
      /// Do not show the datasource's user interface.
      /// </summary>
      None = 0x0000,
      /// <summary>
      /// Show the datasource's user interface.
      /// </summary>
      Show = 0x0001,
      /// <summary>
      /// Show the datasource's user interface modally.
      /// </summary>
      Modal = 0x0002,
      /// <summary>
      /// Keep the datasource's user interface visibile all the time.
      /// </summary>
      KeepOpen = 0x0020,
   }
}
