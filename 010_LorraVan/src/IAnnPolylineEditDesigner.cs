/*
 * An IDispatch view of a polyline edit designer. It controls whether control points are shown and
 * the int gap between them. It also reads control-point counts and locations through an AnnPoint
 * index property.
 */
using System;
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
	/// Summary description for AnnPolylineEditDesigner.
	/// </summary>
	[Guid("01650022-B1BA-11CE-ABC6-F5B2E79D9E3F"), 
	 ComVisible(true),
	 InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnPolylineEditDesigner
	{
	
		[DispId( 2 )]
		bool ShowControlPoints
		{
			get;
			set;
		}

		[DispId( 3 )]
		int ControlPointsGap
		{
			get;
			set;
		}

		[DispId( 4 )]
		int ControlPointCount{get;}
	
		/// <summary>
		/// Returns nothing. Read the locations afterwards through ControlPointsLocation, whose size
		/// ControlPointsLocationCount reports.
		/// </summary>
		[DispId( 5 )]
		void GetControlPointsLocation();

		[DispId( 6 )]
		IAnnPointIndexProperty ControlPointsLocation{get;}

		[DispId( 7 )]
		int ControlPointsLocationCount{get;}

		[DispId( 8 )]
		IAnnEditDesigner AnnEditDesigner{get;}
	}
}
