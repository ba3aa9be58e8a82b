/*
 * Declares a COM-visible dual interface for indexed get and set of XmlBox items, plus bulk copies
 * between that collection and caller arrays.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	[ComVisible(true)]
	[Guid("01650383-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IXmlBoxesIndexProperty
	{
 		[DispId(1)]
 		XmlBox this[int Index]
 		{
 			get;
 			set;
 		}
			
		[DispId(2)]
		void CopyFrom(
			ref XmlBox[] source,
			int sourceIndex,
			int destinationIndex,
			int length);

		/// <summary>
		/// The destination array holds the IXmlBox interface, while CopyFrom reads concrete XmlBox
		/// values.
		/// </summary>
		[DispId(3)]
		void CopyTo(
			ref IXmlBox[] destination,
			int sourceIndex,
			int destinationIndex,
			int length);
	}
}
