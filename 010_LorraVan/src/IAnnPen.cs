/*
 * A dispatch interface for an annotation pen. Ctor sets a color and an AnnLength width in one call
 * because COM clients cannot use parameterized constructors. The remaining line properties are
 * read and written individually using the shared platform enum types.
 */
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
	/// Summary description for AnnPen.
	/// </summary>
	[ComVisible( true ),
	GuidAttribute( "01650035-B1BA-11CE-ABC6-F5B2E79D9E3F" ),
	InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
	public interface IAnnPen
	{
		[DispId( 1 )]
		void Ctor( RalteRex.RasterColor color, AnnLength width );

		/// <summary>
		/// Width is an AnnLength, not a float, so its unit stays with the value until Create
		/// resolves it through a converter.
		/// </summary>
		[DispId( 2 )]
		AnnLength Width
		{
			get;
			set;
		}

		[DispId( 3 )]
		RalteRex.PenAlignment Alignment
		{
			get;
			set;
		}

		[DispId( 4 )]
		RalteRex.RasterColor Color
		{
			get;
			set;
		}

		[DispId( 5 )]
		RalteRex.DashCap DashCap
		{
			get;
			set;
		}

		[DispId( 6 )]
		float DashOffset
		{
			get;
			set;
		}

		[DispId( 7 )]
		RalteRex.DashStyle DashStyle
		{
			get;
			set;
		}

		[DispId( 8 )]
		RalteRex.LineCap EndCap
		{
			get;
			set;
		}

		[DispId( 9 )]
		RalteRex.LineJoin LineJoin
		{
			get;
			set;
		}

		[DispId( 10 )]
		float MiterLimit
		{
			get;
			set;
		}

		[DispId( 11 )]
		RalteRex.LineCap StartCap
		{
			get;
			set;
		}

		[DispId( 12 )]
		AnnPen Clone();

		/// <summary>
		/// Produces a System.Drawing.Pen, a disposable GDI+ object, from the stored settings. The
		/// converter turns the AnnLength width into drawing units.
		/// </summary>
		[DispId( 13 )]
		System.Drawing.Pen Create( AnnUnitConverter converter );

		/// <summary>
		/// Equals takes the concrete pen class. It and GetHashCode get their own DispIds so
		/// late-bound callers can reach them.
		/// </summary>
		[DispId( 14 )]
		bool Equals( AnnPen obj );

		[DispId( 15 )]
		int GetHashCode();
	}
}
