using System;

namespace RensaRel
{
	/// <summary>
	/// Enumerated type that lists the different Compression Types that can be used for Picture segments
	/// </summary>
	[System.Runtime.InteropServices.Guid("01652139-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum PdfCompressorPictureCompression
	{
		/// <summary>Jpeg High Quality Picture compression</summary>
		JpgPic = 0,
		/// <summary>Jpeg Medium Quality Picture compression</summary>
		Jpg422Pic = 1,
		/// <summary>Jpeg Low Quality Picture compression</summary>
		Jpg411Pic = 2,
		/// <summary>Jpeg High Quality Progressive Picture compression</summary>
		JpgProgressivePic = 3,
		/// <summary>Jpeg Medium Quality Progressive Picture compression</summary>
		Jpg422ProgressivePic = 4,
		/// <summary>Jpeg Low Quality Progressive Picture compression</summary>
		Jpg411ProgressivePic = 5,
		/// <summary>Zip compression</summary>
		ZipPic = 6,
		/// <summary>Lzw compression</summary>
		LzwPic = 7
	}
}
