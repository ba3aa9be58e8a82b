/*
 * Declares four COM-visible overlay callback modes numbered 1 to 4 that are chosen singly, not
 * combined. The enum's default value, 0, has no name.
 */
using Leadtools;

namespace PelbeTix
{
   [System.Runtime.InteropServices.GuidAttribute("0165202F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      public enum CodecsOverlayCallbackMode
      {
         LoadCall = 0x0001,
	      CallLoad = 0x0002,
	      CallOnly = 0x0003,
	      LoadOnly = 0x0004
      }
}
