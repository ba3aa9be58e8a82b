/*
 * A dispatch interface for an annotation picture that wraps a raster image with a transparency
 * mode and color. Ctor supplies the image because COM clients cannot pass constructor arguments.
 * It also exposes serialization, disposal and cloning by DispId.
 */
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.Serialization;
using Microsoft.Win32;
using Leadtools;
using Leadtools.Annotations;
using RalteRex;

namespace LorraVan
{
	/// <summary>
	/// Summary description for AnnPicture.
	/// </summary>
	[ComVisible( true ),
	GuidAttribute( "01650036-B1BA-11CE-ABC6-F5B2E79D9E3F" ),
	InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
	public interface IAnnPicture
	{
		[DispId( 1 )]
		void Ctor( RalteRex.RasterImage img );

		/// <summary>
		/// Empty is an instance property only because COM interfaces cannot declare static members.
		/// </summary>
		[DispId( 2 )]
		AnnPicture Empty
		{
			get;
		}

		[DispId( 3 )]
		RalteRex.RasterImage Image
		{
			get;
			set;
		}

		[DispId( 4 )]
		AnnPictureTransparentMode TransparentMode
		{
			get;
			set;
		}

		[DispId( 5 )]
		RalteRex.RasterColor TransparentColor
		{
			get;
			set;
		}

		/// <summary>
		/// Read-only ImageAttributes from System.Drawing.Imaging, meant for drawing the picture
		/// with GDI+.
		/// </summary>
		[DispId( 6 )]
		ImageAttributes ImageAttributes
		{
			get;
		}

		/// <summary>
		/// Uses the ISerializable signature so a dispatch client can serialize the picture.
		/// </summary>
		[DispId( 7 )]
		void GetObjectData( SerializationInfo info, StreamingContext context );

		[DispId( 8 )]
		void Dispose();

		[DispId( 9 )]
		AnnPicture Clone();
	}
}
