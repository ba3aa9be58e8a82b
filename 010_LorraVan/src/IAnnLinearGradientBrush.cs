/*
 * A late-bound COM contract for a linear gradient brush, made of two colors and a gradient mode.
 * Because COM clients cannot pass constructor arguments, Ctor takes all three values in one call,
 * and each value can also be changed later through its own property. This interface derives from
 * no other, so AnnBrush returns the base brush interface as a separate object.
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
	/// Summary description for AnnLinearGradientBrush.
	/// </summary>
	[ComVisible( true ),
	GuidAttribute( "01650034-B1BA-11CE-ABC6-F5B2E79D9E3F" ),
	InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
	public interface IAnnLinearGradientBrush
	{
		[DispId( 1 )]
		void Ctor( RalteRex.RasterColor color1, RalteRex.RasterColor color2, RalteRex.LinearGradientMode mode );

		[DispId( 2 )]
		RalteRex.RasterColor Color1
		{
			get;
			set;
		}

		[DispId( 3 )]
		RalteRex.RasterColor Color2
		{
			get;
			set;
		}

		[DispId( 4 )]
		RalteRex.LinearGradientMode LinearGradientMode
		{
			get;
			set;
		}

		[DispId( 5 )]
		AnnLinearGradientBrush Clone();

		/// <summary>
		/// Builds a System.Drawing.Brush from the stored colors and mode. It uses the supplied unit
		/// converter and an annotation rectangle, the area the gradient is laid over. The result is
		/// a disposable GDI+ object.
		/// </summary>
		[DispId( 6 )]
		System.Drawing.Brush Create( AnnUnitConverter converter, AnnRectangle rect );

		/// <summary>
		/// Equals and GetHashCode get their own DispIds because dispatch callers find members only
		/// by id. Equals takes the concrete brush class rather than object.
		/// </summary>
		[DispId( 7 )]
		bool Equals( AnnLinearGradientBrush obj );

		[DispId( 8 )]
		int GetHashCode();


		[DispId( 9 )]
		IAnnBrush AnnBrush
		{
			get;
		}
	}
}
