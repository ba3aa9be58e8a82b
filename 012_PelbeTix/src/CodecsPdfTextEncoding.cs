using Leadtools;

namespace PelbeTix
{
   /// <summary>
   /// None is 0, so an unset value leaves binary data unconverted.
   /// </summary>
   [System.Runtime.InteropServices.GuidAttribute("01652036-B1BA-11CE-ABC6-F5B2E79D9E3F")]
      [System.Runtime.InteropServices.ComVisible(true)]
      public enum CodecsPdfTextEncoding
      {
	      None,	// Do not convert binary data to text
	      /// <summary>
	      /// Base-85 text is about 25% larger than the binary.
	      /// </summary>
	      Base85,	// Convert binary data to base-85 encoded text
	      /// <summary>
	      /// Hex text doubles the size of the binary data.
	      /// </summary>
	      Hex	// Convert binary data to base-16 encoded text
      }
}
