/*
 * COM-visible enumeration with a fixed GUID; here OnHelp is 0, while the open-dialog list gives it
 * 1.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01652183-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterSaveDialogEventsIDs
   {
      OnHelp = 0,
   };
}
