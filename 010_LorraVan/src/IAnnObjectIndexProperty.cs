/*
 * A dual COM interface over a list of annotation objects. Callers can bind through either the
 * vtable or DispIds. It offers an indexer and bulk array copies in both directions.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime;
using Leadtools;
using Leadtools.Annotations;
using RalteRex;

namespace LorraVan
{
	/// <summary>
	/// Summary description for IAnnObjectIndexProperty.
	/// </summary>
	[ComVisible( true ),
	GuidAttribute( "0165025A-B1BA-11CE-ABC6-F5B2E79D9E3F" ),
	InterfaceType( ComInterfaceType.InterfaceIsDual )]
	public interface IAnnObjectIndexProperty
	{
		[DispId( 1 )]
		AnnObject this[ int Index ]
		{
			get;
			set;
		}

		/// <summary>
		/// The array goes by ref so the marshaler can move it both ways. CopyFrom reads
		/// AnnObject[], but CopyTo fills IAnnObject[], so the element types differ between the two
		/// directions.
		/// </summary>
		[DispId( 2 )]
		void CopyFrom( ref AnnObject[] source, int sourceIndex, int destinationIndex, int length );

		[DispId( 3 )]
		void CopyTo( ref IAnnObject[] destination, int sourceIndex, int destinationIndex, int length );
	}
}
