/*
 * Declares the COM dispatch interface for editing a rectangle's control points. It offers a
 * control point count, a GetControlPointsLocation call with no result, and an indexed
 * ControlPointsLocation property with its own count. General edit-designer members come through
 * AnnEditDesigner.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Leadtools.Annotations;

using RalteRex;
using PelbeTix;

namespace LorraVan 
{
	#region IAnnRectangleEditDesigner
	[ComVisible(true)]
	[Guid("01650024-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnRectangleEditDesigner
	{
		[DispId(2)] int ControlPointCount {[System.Security.SecuritySafeCritical]get;}
		[DispId(3)] void GetControlPointsLocation();
		[DispId(4)] IAnnPointIndexProperty ControlPointsLocation {[System.Security.SecuritySafeCritical]get;}	
		[DispId(5)] int ControlPointsLocationCount {[System.Security.SecuritySafeCritical]get;}									
        [DispId(6)] IAnnEditDesigner AnnEditDesigner { [System.Security.SecuritySafeCritical]get; }
	}
	#endregion
}
