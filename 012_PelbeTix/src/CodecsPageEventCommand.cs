/*
 * Declares three COM-visible page event commands numbered 0 to 2, so an unset value reads as
 * Continue.
 */
using Leadtools;

namespace PelbeTix
{
   [System.Runtime.InteropServices.GuidAttribute("01652026-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      public enum CodecsPageEventCommand
      {
	      Continue,
	      Skip,
	      Stop
      }
}
