/*
 * COM-visible enumeration with a fixed GUID numbering the open dialog's two events, load progress
 * as 0 and help as 1.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ComVisible(true)]
   [Guid("01652181-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum RasterOpenDialogEventsIDs
   {
      OnLoadProgress = 0,
      OnHelp = 1,
   };
}
