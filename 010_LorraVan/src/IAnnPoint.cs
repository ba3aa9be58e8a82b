/*
 * A dispatch interface for an annotation point whose X and Y carry an AnnUnit. Values are read
 * either raw or converted through an AnnUnitConverter into another unit. The point also does size
 * arithmetic, equality and conversion to a PointF. It cannot declare statics, so Empty, Add and
 * Subtract appear as instance members.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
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
	/// Summary description for AnnPoint.
	/// </summary>
	[ComVisible( true ),
	GuidAttribute( "01650058-B1BA-11CE-ABC6-F5B2E79D9E3F" ),
	InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
	public interface IAnnPoint
	{
		[DispId( 1 )]
		AnnPoint Empty
		{
			get;
		}

		/// <summary>
		/// The four Ctor overloads each have their own DispId because dispatch callers resolve
		/// members by id, not by signature. Two of them add an explicit unit.
		/// </summary>
		[DispId( 2 )]
		void Ctor( float x, float y );

		[DispId( 3 )]
		void Ctor( float x, float y, AnnUnit unit );

		[DispId( 4 )]
		void Ctor( RalteRex.PointF pt );

		[DispId( 5 )]
		void Ctor( RalteRex.PointF pt, AnnUnit unit );

		[DispId( 6 )]
		bool IsEmpty
		{
			get;
		}

		[DispId( 7 )]
		float X
		{
			get;
			set;
		}

		[DispId( 8 )]
		float Y
		{
			get;
			set;
		}

		[DispId( 9 )]
		AnnUnit Unit
		{
			get;
			set;
		}

		/// <summary>
		/// ConvertedX and ConvertedY return a converted coordinate as a float. Convert returns
		/// nothing, while ConvertTo returns a new AnnPoint.
		/// </summary>
		[DispId( 10 )]
		float ConvertedX( AnnUnitConverter converter, AnnUnit unit );

		[DispId( 11 )]
		float ConvertedY( AnnUnitConverter converter, AnnUnit unit );

		[DispId( 12 )]
		string ToString();

		[DispId( 13 )]
		int GetHashCode();

		[DispId( 14 )]
		bool Equals( AnnPoint obj );

		/// <summary>
		/// Add and Subtract take both the point and the AnnSize as arguments rather than acting on
		/// this instance alone.
		/// </summary>
		[DispId( 15 )]
		AnnPoint Add( AnnPoint pt, AnnSize sz );

		[DispId( 16 )]
		AnnPoint Subtract( AnnPoint pt, AnnSize sz );

		[DispId( 17 )]
		RalteRex.PointF ToPointF();

		[DispId( 18 )]
		void Convert( AnnUnitConverter converter, AnnUnit unit );

		[DispId( 19 )]
		AnnPoint ConvertTo( AnnUnitConverter converter, AnnUnit unit );
	}
}
