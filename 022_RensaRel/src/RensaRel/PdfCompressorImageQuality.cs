using System;

namespace RensaRel
{
	/// <summary>
	/// Enumerated type that lists the different Quality Types that can be used for Background and Picture segments
	/// </summary>
	[System.Runtime.InteropServices.Guid("0165213E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum PdfCompressorImageQuality
	{
		/// <summary>Unknow image quality</summary>
		Unknown = 0,
		/// <summary> The image is noise</summary>
		Noisy = 1,
		/// <summary>The image is scanned</summary>
		Scanned = 2,
		/// <summary>The image is printed</summary>
		Printed = 3,
		/// <summary>The image is computed</summary>
		ComputerGenerated = 4,
		/// <summary>The image is a photo</summary>
		Photo = 5,
		/// <summary>The image has user-defined quality</summary>
		User = 6
	}
}
