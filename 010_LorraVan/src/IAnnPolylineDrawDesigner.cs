/*
 * An IDispatch view of a polyline-drawing designer. It is driven by separate mouse down, move and
 * up calls plus a parameterless DoubleClick. The draw-designer members come through
 * AnnDrawDesigner.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Leadtools;
using Leadtools.Annotations;
using RalteRex;

namespace LorraVan
{
	/// <summary>
	/// Summary description for AnnPolylineDrawDesigner.
	/// </summary>
	[Guid("01650015-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	 ComVisible(true),
	 InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnPolylineDrawDesigner
	{
		
		/// <summary>
		/// Takes the MouseEventArgs fields as separate arguments a dispatch caller can pass.
		/// </summary>
		[DispId( 2 )]
		bool MouseDown( MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y );

		[DispId( 3 )]
		bool MouseMove( MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y );

		[DispId( 4 )]
		bool MouseUp( MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y );

		/// <summary>
		/// Takes no position, unlike the mouse methods, and returns a bool.
		/// </summary>
		[DispId( 5 )]
		bool DoubleClick();

		[DispId( 6 )]
		IAnnDrawDesigner AnnDrawDesigner{get;}
	}
}
