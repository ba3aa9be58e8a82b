/*
 * Declares the COM dispatch interface for an annotation rectangle. It describes a position and
 * size in a stated AnnUnit, and offers edge queries, containment, intersection, union, inflation,
 * offset and unit conversion. COM activation passes no constructor arguments, so the Ctor
 * overloads take those values as ordinary calls. They accept coordinates, a RalteRex.RectangleF,
 * or a point and a size, each with or without a unit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Leadtools.Annotations;

using RalteRex;

namespace LorraVan 
{
	#region IAnnRectangle
	[ComVisible(true)]
	[Guid("01650059-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnRectangle
	{
		[DispId(1)] AnnRectangle Empty {[System.Security.SecuritySafeCritical]get;}
		/// <summary>
		/// Type library export gives overloaded members suffixed names, so each overload here has
		/// its own DispId. A late-bound client must call the one that matches its argument list.
		/// </summary>
		[DispId(2)] void Ctor(float x, float y, float width, float height);
		[DispId(3)] void Ctor(float x, float y, float width, float height, AnnUnit unit);
		[DispId(4)] void Ctor(RalteRex.RectangleF rect);
		[DispId(5)] void Ctor(RalteRex.RectangleF rect, AnnUnit unit);
		[DispId(6)] void Ctor(AnnPoint location, AnnSize size);
		[DispId(7)] AnnUnit Unit { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(8)] float X { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(9)] float Y { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(10)] float Width { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(11)] float Height { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		/// <summary>
		/// Left, Top, Right and Bottom are get-only. A client moves the edges through X, Y, Width,
		/// Height, Location or Size.
		/// </summary>
		[DispId(12)] float Left { [System.Security.SecuritySafeCritical]get;}
		[DispId(13)] float Top { [System.Security.SecuritySafeCritical]get;}
		[DispId(14)] float Right { [System.Security.SecuritySafeCritical]get;}
		[DispId(15)] float Bottom { [System.Security.SecuritySafeCritical]get;}                
		[DispId(16)] AnnPoint Location { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(17)] AnnSize Size { [System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}                    
		[DispId(18)] bool IsEmpty { [System.Security.SecuritySafeCritical]get;}
		[DispId(19)] bool Contains(AnnPoint pt);
		[DispId(20)] bool Contains(float x, float y);
		[DispId(21)] bool Contains(float x, float y, AnnUnit unit);
		[DispId(22)] bool Contains(AnnRectangle rect);
		/// <summary>
		/// ToString, GetHashCode and Equals are listed so that these Object members are reachable
		/// through dispatch. Equals is typed to AnnRectangle, not Object.
		/// </summary>
		[DispId(23)] string ToString();
		/// <summary>
		/// Each Converted method takes a unit converter and a target unit and returns a single
		/// float for one edge or dimension.
		/// </summary>
		[DispId(24)] float ConvertedLeft(AnnUnitConverter converter, AnnUnit unit);
		[DispId(25)] float ConvertedTop(AnnUnitConverter converter, AnnUnit unit);
		[DispId(26)] float ConvertedRight(AnnUnitConverter converter, AnnUnit unit);
		[DispId(27)] float ConvertedBottom(AnnUnitConverter converter, AnnUnit unit);
		[DispId(28)] float ConvertedWidth(AnnUnitConverter converter, AnnUnit unit);
		[DispId(29)] float ConvertedHeight(AnnUnitConverter converter, AnnUnit unit);
		/// <summary>
		/// The two FromLTRB overloads take edges rather than a width and height, and differ only in
		/// the trailing unit.
		/// </summary>
		[DispId(30)] AnnRectangle FromLTRB(float left, float top, float right, float bottom, AnnUnit unit);
		[DispId(31)] AnnRectangle FromLTRB(float left, float top, float right, float bottom);
		[DispId(32)] int GetHashCode();
		[DispId(33)] bool Equals(AnnRectangle obj);
		[DispId(34)] RalteRex.RectangleF ToRectangleF();
		/// <summary>
		/// Convert returns void, while ConvertTo returns an AnnRectangle for the same converter and
		/// unit.
		/// </summary>
		[DispId(35)] void Convert(AnnUnitConverter converter, AnnUnit unit);
		[DispId(36)] AnnRectangle ConvertTo(AnnUnitConverter converter, AnnUnit unit);		
		[DispId(37)] void Inflate(float dx, float dy);
		[DispId(38)] void Inflate(AnnSize size);
		/// <summary>
		/// The forms of Inflate and Intersect that take the rectangle or rectangles as arguments
		/// return a new AnnRectangle, as do FromLTRB and Union. The shorter forms return void.
		/// </summary>
		[DispId(39)] AnnRectangle Inflate(AnnRectangle rc, AnnSize size);
		[DispId(40)] void Intersect(AnnRectangle rc);
		[DispId(41)] AnnRectangle Intersect(AnnRectangle a, AnnRectangle b);
		[DispId(42)] bool IntersectsWith(AnnRectangle rect);
		[DispId(43)] void Offset(float x, float y);
		[DispId(44)] void Offset(AnnPoint pt);
		[DispId(45)] AnnRectangle Union(AnnRectangle a, AnnRectangle b);
	}
	#endregion
}
