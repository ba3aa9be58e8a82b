using System;

namespace RensaRel
{
	/// <summary>
	/// A delegate type for hooking up SegmentImage events.
	/// </summary>
	/// <param name="cancel"> Set to <b>true</b> to cancel the operation. </param>
	/// <param name="segment">The segment that needs to be analyzed.</param>
	/// <param name="page">The page possessing the handled segment.</param>
	public delegate void SegmentImageDelegate(ref Boolean cancel, PdfCompressorSegmentsInfo segment, int page);
}
