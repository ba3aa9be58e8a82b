/*
 * Declares the COM dispatch interface for a redaction annotation. Realize and Restore each take a
 * SytaRio.RasterImageViewer, and IsRealized is read-only. GetObjectData takes the
 * SerializationInfo and StreamingContext pair used by .NET runtime serialization. Rectangle
 * members come through the AnnRectangleObject property.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using RalteRex;
using Leadtools.Annotations;

namespace LorraVan 
{
	#region IAnnRedactionObject
	[ComVisible(true)]
	[Guid("0165004F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnRedactionObject
	{
		[DispId(2)] bool IsRealized { get;}
		[DispId(3)] int Win32ObjectId { get;}
		[DispId(4)] bool SupportsFixed { get;}
		[DispId(5)] void GetObjectData(SerializationInfo info, StreamingContext context);
		[DispId(6)] AnnRedactionObject Clone();
		[DispId(7)] void Realize(SytaRio.RasterImageViewer viewer);
		[DispId(8)] void Restore(SytaRio.RasterImageViewer viewer);
		[DispId(9)] IAnnRectangleObject AnnRectangleObject {[System.Security.SecuritySafeCritical]get; }
	}
	#endregion  
}
