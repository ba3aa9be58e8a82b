using System;

namespace RensaRel
{
	/// <summary>
	/// WithBackground and FavorOneBit are both 0, so they cannot be told apart. WithoutBackground
	/// is 16, which shares no bits with 0 to 3 and can be OR'd with them.
	/// </summary>
	[System.Runtime.InteropServices.Guid("0165213C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum SegmentationOptionsFlags
	{
		/// <summary>The image is segmented with the color background</summary>
		WithBackground = 0,
		/// <summary>The image is favored with one color segment</summary>
		FavorOneBit = 0,
		/// <summary>The image is favored with two color segment</summary>
		FavorTwoBit = 1,
		/// <summary>The image is forced with one color segment</summary>
		ForceOneBit = 2,
		/// <summary>The image is forced with two color segment</summary>
		ForceTwoBit = 3,
		/// <summary>The image is segmented without a color background</summary>
		WithoutBackground = 16
	}
}
