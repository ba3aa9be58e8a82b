/*
 * A dispatch interface for a note annotation that exposes a shadow border width as an AnnLength, a
 * read-only Win32ObjectId, and a Clone that returns the concrete note class. The text-object
 * members it builds on are reached through AnnTextObject, not through interface inheritance.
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
	/// Summary description for AnnNoteObject.
	/// </summary>
	[ComVisible( true ),
	GuidAttribute( "01650046-B1BA-11CE-ABC6-F5B2E79D9E3F" ),
	InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
	public interface IAnnNoteObject
	{
		[DispId( 2 )]
		AnnLength ShadowBorderWidth
		{
			get;
			set;
		}

		[DispId( 3 )]
		int Win32ObjectId
		{
			get;
		}

		[DispId( 5 )]
		AnnNoteObject Clone();

		[DispId( 7 )]
		IAnnTextObject AnnTextObject
		{
			get;
		}
	}
}
