/*
 * Declares the COM dispatch interface for a rubber stamp annotation with a settable stamp type and
 * Clone. Each picture getter and setter takes an AnnRubberStampType as its first argument and is
 * split into separate Get and Set methods. This covers the default picture and the use-original
 * and use-new flags. Rectangle members come through AnnRectangleObject.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using PelbeTix;

namespace LorraVan 
{	
	#region IAnnRubberStampObject
	[ComVisible(true)]
	[Guid("01650050-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnRubberStampObject
	{
		[DispId(2)] AnnRubberStampType Type {[System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(4)] AnnRubberStampObject Clone();		
		[DispId(6)] AnnPicture GetDefaultPicture(AnnRubberStampType type);
		[DispId(7)] void SetDefaultPicture(AnnRubberStampType type, AnnPicture picture);
		[DispId(8)] void SetUseOriginalPicture(AnnRubberStampType type, bool value);
		[DispId(9)] bool GetUseOriginalPicture(AnnRubberStampType type);
		[DispId(10)] void SetUseNewPicture(AnnRubberStampType type, bool value);
		[DispId(11)] bool GetUseNewPicture(AnnRubberStampType type);

		[DispId(12)] IAnnRectangleObject AnnRectangleObject {[System.Security.SecuritySafeCritical]get;}
	}
	#endregion
}
