/*
 * A dispatch interface for a polyline annotation. Its points are exposed through an index-property
 * object and its count is settable. It also covers rotate-point and original-location handling,
 * and the base annotation members are reached through AnnObject.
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
	/// Summary description for AnnPolylineObject.
	/// </summary>
	[ComVisible( true ),
		GuidAttribute( "0165004B-B1BA-11CE-ABC6-F5B2E79D9E3F" ),
		InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
	public interface IAnnPolylineObject 
	{
		[DispId( 1 )]
		IAnnPointIndexProperty Points{get;}

		[DispId( 2 )]
		int Win32ObjectId{get;}

		[DispId( 4 )]
		AnnPolylineObject Clone();

		[DispId( 5 )]
		void ResetRotatePoints();

		/// <summary>
		/// SaveOriginalLocation and RestoreOriginalLocation are a save-and-restore pair for the
		/// object's location.
		/// </summary>
		[DispId( 6 )]
		void SaveOriginalLocation();

		[DispId( 7 )]
		void RestoreOriginalLocation();

		/// <summary>
		/// PointsCount has a setter as well as a getter, separate from the Points index property.
		/// </summary>
		[DispId( 8 )]
		int PointsCount
		{
			get;
			set;
		}

		[DispId( 9 )]
		IAnnObject AnnObject{get;}
	}
}
