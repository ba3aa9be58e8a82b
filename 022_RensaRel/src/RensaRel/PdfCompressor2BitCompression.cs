using System;

namespace RensaRel
{
	/// <summary>
	/// Enumerated type that lists the different Compression Types that can be used for Two-bit compressed data
	/// </summary>
	[System.Runtime.InteropServices.Guid("0165213A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum PdfCompressor2BitCompression
	{
		/// <summary>Zip compression</summary>
		Zip2Bit = 0,
		/// <summary>Lzw compression</summary>
		Lzw2Bit   = 1,	
	}
}
