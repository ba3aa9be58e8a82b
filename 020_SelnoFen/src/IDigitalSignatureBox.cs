/*
 * Dispatch-only COM interface for a digital signature box: a get-only byte indexer with its count,
 * plus length, offset and two byte-wide type codes.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// IDigitalSignatureBox Interface
	/// </summary>

	[ComVisible(true), 
	Guid("0165036D-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IDigitalSignatureBox
	{
		#region Properties

		/// <summary>
		/// Get-only; callers cannot assign a different indexer object.
		/// </summary>
		[DispId(1)]
		RalteRex.IByteIndexProperty Data { get; }//Property

		[DispId(2)]
		int Length { get; set;}//Property

		[DispId(3)]
		int Offset { get; set;}//Property

		[DispId(4)]
		byte PointerType { get; set;}//Property

		[DispId(5)]
		byte SignatureType { get; set;}//Property

		[DispId(6)]
		int DataCount { get; set;}
		//Property

		#endregion //Properties
		
	}//IDigitalSignatureBox interface
}
