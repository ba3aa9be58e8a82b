using System;

namespace RensaRel
{
	/// <summary>
	/// Enumerated type that lists the different Segment Types that an image can be segmented into
	/// </summary>
	[System.Runtime.InteropServices.Guid("01652137-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum SegmentTypeFlags
	{
		/// <summary>Background segment</summary>
		Background = 0,
		/// <summary>One color segment</summary>
		OneBit = 1,
		/// <summary>OneBitBW segment</summary>
		OnBitBW = 2,
		/// <summary>TwoBit segment</summary>
		TwoBit = 3,
		/// <summary>TwoBitGray segment</summary>
		TwoBitGray = 4,
		/// <summary>Gray segment</summary>
		Gray = 5,
		/// <summary>Picture segment</summary>
		Picture = 6,
		/// <summary>TwoBitBW segment</summary>
		TwoBitBW = 7,
		/// <summary>Monochrome segment</summary>
		OneColor = 8
	}
}
