/*
 * Declares the COM dispatch interface for drawing a rectangle annotation with the mouse. It takes
 * MouseDown, MouseMove and MouseUp as separate calls whose arguments spell out a Windows Forms
 * MouseEventArgs. General draw-designer members are reached through the AnnDrawDesigner property.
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
	#region IAnnRectangleDrawDesigner
	[ComVisible(true)]
	[Guid("01650017-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnRectangleDrawDesigner
	{
		[DispId(2)] bool MouseDown(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);
		[DispId(3)] bool MouseMove(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);
		[DispId(4)] bool MouseUp(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);
		[DispId(5)] IAnnDrawDesigner AnnDrawDesigner { [System.Security.SecuritySafeCritical]get; }
	}
	#endregion
}
