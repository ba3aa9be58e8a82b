/*
 * A dispatch interface for a polygon annotation that adds a platform FillMode and a Closed flag to
 * a polyline. The polyline members are reached through AnnPolylineObject.
 */
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Runtime;
using Microsoft.Win32;
using Leadtools;
using Leadtools.Annotations;
using RalteRex;

namespace LorraVan
{
	/// <summary>
	/// Summary description for AnnPolygonObject.
	/// </summary>
	[ComVisible( true ),
	GuidAttribute( "0165004A-B1BA-11CE-ABC6-F5B2E79D9E3F" ),
	InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
	public interface IAnnPolygonObject
	{
		/// <summary>
		/// Uses the platform FillMode enum, which picks the fill rule for self-crossing outlines.
		/// </summary>
		[DispId( 2 )]
		RalteRex.FillMode FillMode
		{
			get;
			set;
		}

		[DispId( 3 )]
		bool Closed
		{
			get;
			set;
		}

		[DispId( 4 )]
		int Win32ObjectId
		{
			get;
		}

		[DispId( 6 )]
		AnnPolygonObject Clone();

		[DispId( 8 )]
		IAnnPolylineObject AnnPolylineObject
		{
			get;
		}
	}
}
