/*
 * Declares the COM dispatch interface for a stamp annotation with a settable AnnPicture, an object
 * id and Clone. GetGraphicsPath takes an AnnGetGraphicsPathMode and returns a
 * RalteRex.GraphicsPath. Text-object members come through AnnTextObject.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using PelbeTix;
using Leadtools.Annotations;

namespace LorraVan 
{	
	#region IAnnStampObject
	[ComVisible(true)]
	[Guid("01650052-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnStampObject
	{
		[DispId(2)] AnnPicture Picture {[System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(3)] int Win32ObjectId { [System.Security.SecuritySafeCritical]get;}
		[DispId(5)] AnnStampObject Clone();
		[DispId(6)] RalteRex.GraphicsPath GetGraphicsPath(AnnGetGraphicsPathMode mode);

		[DispId(7)] IAnnTextObject AnnTextObject {[System.Security.SecuritySafeCritical]get; }
	}
	#endregion
}
