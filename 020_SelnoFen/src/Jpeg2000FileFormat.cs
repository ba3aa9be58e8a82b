/*
 * Declares a COM-visible enum of two file format codes with fixed, non-contiguous values.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	[ComVisible(true)]
	[Guid("01652258-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum Jpeg2000FileFormat
	{
		LeadJp2 = 163,

		LeadJpx = 323
	} 
}
