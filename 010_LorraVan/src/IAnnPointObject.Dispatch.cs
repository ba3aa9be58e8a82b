/*
 * A dispatch interface for a point annotation drawn as a center point with an AnnLength radius. It
 * can optionally show a picture. The base annotation members are reached through AnnObject.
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
	/// Summary description for AnnPointObject.
	/// </summary>
	[ComVisible( true ),
	GuidAttribute( "01650048-B1BA-11CE-ABC6-F5B2E79D9E3F" ),
	InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
	public interface IAnnPointObject
	{
		[DispId( 2 )]
		AnnPicture Picture
		{
			get;
			set;
		}

		[DispId( 3 )]
		AnnPoint CenterPoint
		{
			get;
			set;
		}

		[DispId( 4 )]
		AnnLength Radius
		{
			get;
			set;
		}

		[DispId( 5 )]
		bool ShowPicture
		{
			get;
			set;
		}

		[DispId( 6 )]
		int Win32ObjectId
		{
			get;
		}

		/// <summary>
		/// Picture and DefaultPicture are separate settable AnnPicture values. ShowPicture and
		/// UseOriginalPicture are independent flags over them.
		/// </summary>
		[DispId( 7 )]
		AnnPicture DefaultPicture
		{
			get;
			set;
		}

		[DispId( 8 )]
		bool UseOriginalPicture
		{
			get;
			set;
		}

		[DispId( 10 )]
		AnnPointObject Clone();

		[DispId( 12 )]
		IAnnObject AnnObject
		{
			get;
		}
	}
}
