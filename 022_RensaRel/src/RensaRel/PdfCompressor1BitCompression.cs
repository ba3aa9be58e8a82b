using System;

namespace RensaRel
{
/// <summary>
/// Enumerated type that lists the different Compression Types that can be used for One-bit compressed data
/// </summary>
   [System.Runtime.InteropServices.Guid("0165213B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ComVisible(true)]
   public enum PdfCompressor1BitCompression
	{
		/// <summary>Zip compression</summary>
		Zip1Bit = 0,
		/// <summary>Lzw compression</summary>
		Lzw1Bit = 1,
		/// <summary>FaxG31D compression</summary>
		FaxG31D = 2,
		/// <summary>FaxG32D compression</summary>
		FaxG32D = 3,
		/// <summary>FaxG4 compression</summary>
		FaxG4 = 4,
		/// <summary>JBIG2 compression</summary>
		Jbig2 = 5,		
		
	}
}
