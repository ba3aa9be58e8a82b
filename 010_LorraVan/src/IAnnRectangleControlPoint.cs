/*
 * Declares the COM dispatch interface for a rectangular control point. It exposes a settable size,
 * a Clone that returns the concrete AnnRectangleControlPoint class, and general control-point
 * members through AnnControlPoint. DispId 2 is unassigned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Leadtools.Annotations;

using RalteRex;
using PelbeTix;

namespace LorraVan 
{
	#region IAnnRectangleControlPoint
	[ComVisible(true)]
	[Guid("01650029-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnRectangleControlPoint
	{
		[DispId(1)] AnnSize Size { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(3)] AnnRectangleControlPoint Clone();
		[DispId(4)] IAnnControlPoint AnnControlPoint { [System.Security.SecuritySafeCritical]get; }
	}
	#endregion
}
