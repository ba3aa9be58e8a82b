/*
 * Declares COM-visible load flags, each a separate bit from 0x1 to 0x10, so they combine by OR;
 * for example, FirstRow|LastRow is 0xC.
 */
using Leadtools;

namespace PelbeTix
{
   [System.Runtime.InteropServices.GuidAttribute("01652024-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      public enum CodecsLoadImageFlags
      {
         None = 0x0000,
	      FirstPass = 0x0001,
	      LastPass = 0x0002,
	      FirstRow = 0x0004,
	      LastRow = 0x0008,
	      Compressed = 0x0010
      }
}
