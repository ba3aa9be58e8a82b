/*
 * An IDispatch view of a point-drawing designer that is fed mouse events one call at a time.
 * Draw-designer members come through AnnDrawDesigner, because the interface declares no base.
 */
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
	/// Summary description for AnnPointDrawDesigner.
	/// </summary>
	[ComVisible( true ),
	GuidAttribute( "01650014-B1BA-11CE-ABC6-F5B2E79D9E3F" ),
	InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
	public interface IAnnPointDrawDesigner
	{
		
		/// <summary>
		/// The mouse arguments match the WinForms MouseEventArgs fields Button, Clicks, Delta,
		/// Location, X and Y, passed as separate values a dispatch caller can supply. Each mouse
		/// method returns a bool.
		/// </summary>
		[DispId( 2 )]
		bool MouseDown( MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y );

		[DispId( 3 )]
		bool MouseMove( MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y );

		[DispId( 4 )]
		bool MouseUp( MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y );

		[DispId( 5 )]
		IAnnDrawDesigner AnnDrawDesigner{get;}
	}
}
