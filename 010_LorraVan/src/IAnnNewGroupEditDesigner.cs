/*
 * An IDispatch view of a group edit designer, with Start and End as a paired pair of calls.
 * EditObjectInvalidRectangle reports an area as a platform Rectangle. Rectangle-designer members
 * are reached through AnnRectangleEditDesigner, because this interface has no base.
 */
using System;
using System.Drawing;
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
	/// Summary description for AnnNewGroupEditDesigner.
	/// </summary>
	[Guid("01650020-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true),
	 InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnNewGroupEditDesigner
	{
	
		[DispId(2)]
		RalteRex.Rectangle EditObjectInvalidRectangle{get;}

		[DispId(3)]
		void Start();

		[DispId(4)]
		void End();

		[DispId(6)]
		IAnnRectangleEditDesigner AnnRectangleEditDesigner{get;}
	}
}
