using Leadtools;

namespace PelbeTix
{
   /// <summary>
   /// Implicit values: Dynamic is 0, Fixed is 1 and Ignored is 2. Dynamic is the default for a
   /// zeroed value.
   /// </summary>
   [System.Runtime.InteropServices.GuidAttribute("0165201F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      public enum CodecsCodecLoadMode 
      {
	      Dynamic,	// Codec will be dynamically loaded/unloaded
	      Fixed,	// Codec will be fixed (Dynamic for the time of the API call)
	      Ignored	// Codec will be ignored completely
      }
}
