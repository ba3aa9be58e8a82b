/*
 * Declares the COM dispatch interface for drawing a text-pointer annotation, with a settable
 * DefaultText and Cancel. Unlike the plain text draw designer, it declares its own MouseDown,
 * MouseMove and MouseUp calls, whose arguments spell out a Windows Forms MouseEventArgs. It
 * reaches general draw-designer members directly through AnnDrawDesigner.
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
	[ComVisible(true)]
	[Guid("01650019-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnTextPointerDrawDesigner
	{
		[DispId(2)] string DefaultText {[System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(3)] void Cancel();
		[DispId(4)] bool MouseDown(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);
		[DispId(5)] bool MouseMove(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);
		[DispId(6)] bool MouseUp(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);
        [DispId(7)] IAnnDrawDesigner AnnDrawDesigner { [System.Security.SecuritySafeCritical]get; }
	}
}
