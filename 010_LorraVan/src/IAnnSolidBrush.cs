/*
 * Declares the COM dispatch interface for a solid-colour annotation brush. Its RasterColor is
 * given through Ctor or the Color property. Create takes a unit converter and a rectangle and
 * returns a System.Drawing.Brush. Clone, equality and hashing sit beside them, and general brush
 * members come through AnnBrush.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Leadtools.Annotations;

using RalteRex;

namespace LorraVan 
{
	#region IAnnSolidBrush
	[ComVisible(true)]
	[Guid("01650037-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnSolidBrush
	{
		[DispId(1)] void Ctor(RalteRex.RasterColor color);
		[DispId(2)] RalteRex.RasterColor Color {[System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(3)] AnnSolidBrush Clone();
		[DispId(4)] System.Drawing.Brush Create(AnnUnitConverter converter, AnnRectangle rect);
		[DispId(5)] bool Equals(AnnSolidBrush obj);
		[DispId(6)] int GetHashCode();
		[DispId(7)] IAnnBrush AnnBrush { [System.Security.SecuritySafeCritical]get; }
	}
	#endregion
}
