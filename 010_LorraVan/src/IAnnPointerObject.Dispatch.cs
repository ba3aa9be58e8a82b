/*
 * A dispatch interface for a pointer annotation with a read-only Win32ObjectId and a Clone that
 * returns the concrete pointer class. Its line-object members are reached through AnnLineObject.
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
	/// Summary description for AnnPointerObject.
	/// </summary>
	[ComVisible( true ),
	GuidAttribute( "01650049-B1BA-11CE-ABC6-F5B2E79D9E3F" ),
	InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
	public interface IAnnPointerObject
	{
		[DispId( 2 )]
		int Win32ObjectId
		{
			get;
		}

		[DispId( 4 )]
		AnnPointerObject Clone();

		[DispId( 6 )]
		IAnnLineObject AnnLineObject
		{
			get;
		}
	}
}
