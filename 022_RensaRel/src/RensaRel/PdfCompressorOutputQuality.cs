using System;

namespace RensaRel
{
	/// <summary>
	/// Enumerated type that lists the different Output Quality Types that can be used for Background segments
	/// </summary>
	[System.Runtime.InteropServices.Guid("0165213D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum PdfCompressorOutputQuality
	{
		/// <summary>Automatic output quality</summary>
		Auto = 0,
		/// <summary>Poor output quality</summary>
		Poor = 1,
		/// <summary>Average output quality</summary>
		Average = 2,
		/// <summary>Good output quality</summary>
		Good = 3,
		/// <summary>Excellent output quality</summary>
		Excellent = 4,
		/// <summary>User output quality</summary>
		User = 5
	}
}
