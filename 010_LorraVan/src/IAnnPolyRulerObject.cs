/*
 * A dispatch interface for a polyline ruler annotation. It holds measurement settings such as unit
 * and abbreviation, tick marks, gauge, length display and precision, and it keeps its own
 * horizontal and vertical DPI. The polyline members underneath are reached through
 * AnnPolylineObject.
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
	/// Summary description for AnnPolyRulerObject.
	/// </summary>
	[ComVisible( true ),
	GuidAttribute( "0165004C-B1BA-11CE-ABC6-F5B2E79D9E3F" ),
	InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
	public interface IAnnPolyRulerObject
	{
		/// <summary>
		/// Read-only. Nothing on this interface sets it.
		/// </summary>
		[DispId( 2 )]
		bool RulerImplemented
		{
			get;
		}

		[DispId( 3 )]
		AnnUnit MeasurementUnit
		{
			get;
			set;
		}

		[DispId( 4 )]
		string UnitAbbreviation
		{
			get;
			set;
		}

		[DispId( 5 )]
		AnnLength TickMarksLength
		{
			get;
			set;
		}

		[DispId( 6 )]
		bool ShowTickMarks
		{
			get;
			set;
		}

		[DispId( 7 )]
		AnnLength GaugeLength
		{
			get;
			set;
		}

		[DispId( 8 )]
		bool ShowGauge
		{
			get;
			set;
		}

		[DispId( 9 )]
		bool ShowLength
		{
			get;
			set;
		}

		/// <summary>
		/// Precision is an int. TickMarksLength and GaugeLength are AnnLength values, so their
		/// units travel with them.
		/// </summary>
		[DispId( 10 )]
		int Precision
		{
			get;
			set;
		}

		/// <summary>
		/// DpiX and DpiY are stored separately, so horizontal and vertical resolution can differ.
		/// </summary>
		[DispId( 11 )]
		float DpiX
		{
			get;
			set;
		}

		[DispId( 12 )]
		float DpiY
		{
			get;
			set;
		}

		[DispId( 13 )]
		AnnTransformObjectMode TransformObjectMode
		{
			get;
		}

		[DispId( 14 )]
		AnnRectangle BoundingRectangle
		{
			get;
		}

		[DispId( 15 )]
		int Win32ObjectId
		{
			get;
		}

		[DispId( 17 )]
		AnnPolyRulerObject Clone();

		[DispId( 19 )]
		IAnnPolylineObject AnnPolylineObject
		{
			get;
		}
	}
}
