/*
 * Declares the COM dispatch interface for drawing a text annotation, with a settable DefaultText
 * and Cancel. Mouse input is reached through the AnnRectangleDrawDesigner property, since this
 * interface declares no mouse methods of its own.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Leadtools.Annotations;

using RalteRex;
using PelbeTix;

namespace LorraVan 
{
	#region IAnnTextDrawDesigner
	[ComVisible(true)]
	[Guid("01650018-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnTextDrawDesigner
	{
		[DispId(2)] string DefaultText {[System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(3)] void Cancel();
		[DispId(4)] IAnnRectangleDrawDesigner AnnRectangleDrawDesigner {[System.Security.SecuritySafeCritical]get;}
	}
	#endregion
}
