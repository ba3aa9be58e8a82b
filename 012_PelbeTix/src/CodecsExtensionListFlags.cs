/*
 * Declares COM-visible bit values for an extension list; Stamp and Audio combine by OR into 0x3.
 */
using Leadtools;

namespace PelbeTix
{
   [System.Runtime.InteropServices.GuidAttribute("01652020-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      public enum CodecsExtensionListFlags
      {
         None = 0x00000,
	      Stamp = 0x00001,
	      Audio = 0x00002
      }
}
