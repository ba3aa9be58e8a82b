/*
 * Two COM interfaces for editing points. The edit designer reports how many control points there
 * are and exposes their locations through an index-property object. The dual
 * IAnnPointIndexProperty interface gives indexed and bulk array access to AnnPoint values.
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
	/// Summary description for AnnPointEditDesigner.
	/// </summary>
	[Guid("01650021-B1BA-11CE-ABC6-F5B2E79D9E3F"), 
	ComVisible(true),
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnPointEditDesigner
	{
	
		/// <summary>
		/// ControlPointCount and ControlPointsLocationCount are separate read-only counts.
		/// </summary>
		[DispId( 2 )]
		int ControlPointCount{get;}

		/// <summary>
		/// GetControlPointsLocation returns nothing. The locations are read afterwards through
		/// ControlPointsLocation.
		/// </summary>
		[DispId( 3 )]
		void GetControlPointsLocation();

		[DispId( 4 )]
		IAnnPointIndexProperty ControlPointsLocation{get;}

		[DispId( 5 )]
		int ControlPointsLocationCount{get;}

		[DispId( 6 )]
		IAnnEditDesigner AnnEditDesigner{get;}
	}

	/// <summary>
	/// This interface is dual, unlike the dispatch-only designers, so callers can bind through the
	/// vtable as well as by DispId. Its CopyFrom reads AnnPoint[] while CopyTo fills IAnnPoint[].
	/// </summary>
	[Guid( "0165025D-B1BA-11CE-ABC6-F5B2E79D9E3F" ),
	InterfaceType( ComInterfaceType.InterfaceIsDual ),
	ComVisible( true )]
	public interface IAnnPointIndexProperty
	{
		[DispId( 1 )]
		AnnPoint this[ int Index ]
		{
			get;
			set;
		}

		[DispId( 2 )]
		void CopyFrom( ref AnnPoint[] source, int sourceIndex, int destinationIndex, int length );

		[DispId( 3 )]
		void CopyTo( ref IAnnPoint[] destination, int sourceIndex, int destinationIndex, int length );
	}
}
