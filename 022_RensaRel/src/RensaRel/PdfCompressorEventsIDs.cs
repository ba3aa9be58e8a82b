using System;

namespace RensaRel
{
	/// <summary>
	/// Enumerated type that lists the different event ids
	/// </summary>
	[System.Runtime.InteropServices.Guid("0165213F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum PdfCompressorEventsIDs
	{
		/// <summary>SegmentImage event</summary>
		OnSegmentImage = 0,
	}
}
