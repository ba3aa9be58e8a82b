/*
 * Declares the COM dispatch interface for editing a protractor's control points. It offers a
 * control point count, a GetControlPointsLocation method with no result, and an indexed
 * ControlPointsLocation property with its own separate count. General edit-designer members come
 * through AnnEditDesigner.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Leadtools.Annotations;

using RalteRex;
using PelbeTix;

namespace LorraVan 
{
	[ComVisible(true)]
	[Guid("01650023-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnProtractorEditDesigner
	{
		[DispId(2)] int ControlPointCount { get;}
		[DispId(3)] void GetControlPointsLocation();
		[DispId(4)] IAnnPointIndexProperty ControlPointsLocation	{[System.Security.SecuritySafeCritical]get;}	
		[DispId(5)] int ControlPointsLocationCount { get;}		
		[DispId(6)] IAnnEditDesigner AnnEditDesigner { [System.Security.SecuritySafeCritical]get; }
	}
}
