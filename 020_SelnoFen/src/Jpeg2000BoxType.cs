/*
 * Declares a COM-visible enum of JPEG 2000 box kinds with contiguous codes from 11 through 23.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	[ComVisible(true)]
	[Guid("0165225B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum Jpeg2000BoxType
	{
		/// <summary>
		/// Zero, the enum's default value, matches no member because numbering starts here.
		/// </summary>
		ResolutionBox = 11,

		IprBox = 12,

		XmlBox = 13,

		UuidBox = 14,

		UuidInformationBox = 15,

		Mpeg7Box = 16,

		FreeBox = 17,

		BinaryFilterBox = 18,

		GtsoBox = 19,

		CompositionBox = 20,

		DigitalSignatureBox = 21,

		AssociationBox = 22,

		MediaDataBox = 23
	} 
}
