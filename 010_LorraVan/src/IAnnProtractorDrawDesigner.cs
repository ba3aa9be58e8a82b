/*
 * Declares the COM dispatch interface for drawing a protractor annotation with the mouse. Input
 * arrives as separate MouseDown, MouseMove and MouseUp calls whose arguments spell out the members
 * of a Windows Forms MouseEventArgs, with Cancel beside them. General draw-designer members are
 * reached through the AnnDrawDesigner property, not through interface inheritance.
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
	[Guid("01650016-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnProtractorDrawDesigner
	{
		[DispId(2)] void Cancel();
		[DispId(3)] bool MouseDown(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);
		[DispId(4)] bool MouseMove(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);
		[DispId(5)] bool MouseUp(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);
		[DispId(6)] IAnnDrawDesigner AnnDrawDesigner { [System.Security.SecuritySafeCritical]get; }
	}
}
