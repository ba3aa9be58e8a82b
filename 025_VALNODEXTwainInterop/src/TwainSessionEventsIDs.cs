/*
 * Lists session event identifiers exposed to COM, with implicit values: OnFastConfiguration is 0
 * and OnAcquirePage is 5.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXTwainInterop
{
   /// <summary>
   /// Specifies an event name.
   /// </summary>
   [ComVisible(true)]
   [Guid("01652175-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainSessionEventsIDs
   {
      /// <summary>
      /// Reordering or inserting members here changes the numeric values of all later members.
      /// </summary>
      OnFastConfiguration,
      OnAcquireMultiPage,
      OnSetProperty,
      OnLoadTemplate,
      OnSaveTemplate,
      OnAcquirePage,
   }
}
