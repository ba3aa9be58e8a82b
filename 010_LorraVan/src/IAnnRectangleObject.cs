/*
 * Declares the COM dispatch interface for a rectangle annotation. It holds settable Bounds, a
 * read-only object id, a Clone into the concrete class, separate save and restore location calls,
 * and a rotate-angle calculation that returns a float. General annotation members come through the
 * AnnObject property. DispId 3 is unassigned.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Leadtools.Annotations;

using RalteRex;
using PelbeTix;

namespace LorraVan 
{
	#region IAnnRectangleObject
	[ComVisible(true)]
	[Guid("0165004E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnRectangleObject
	{		
		[DispId(1)] AnnRectangle Bounds { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(2)] int Win32ObjectId { [System.Security.SecuritySafeCritical]get;}
		[DispId(4)] AnnRectangleObject Clone();
		[DispId(5)] void SaveOriginalLocation();
		[DispId(6)] void RestoreOriginalLocation();
		[DispId(7)] float CalculateRotateAngle();

		[DispId(8)] IAnnObject AnnObject{[System.Security.SecuritySafeCritical]get; }
	}
	#endregion	
}
