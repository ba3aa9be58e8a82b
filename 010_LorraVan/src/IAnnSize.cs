/*
 * Declares the COM dispatch interface for an annotation size. It holds a width and height in an
 * AnnUnit, with emptiness, unit conversion, addition and subtraction, and conversion to an
 * AnnPoint or a System.Drawing.SizeF. The Ctor overloads take the values a constructor would, from
 * numbers with or without a unit, a SizeF, or an AnnPoint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.Annotations;

namespace LorraVan 
{
	[ComVisible(true)]
	[Guid("0165005A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAnnSize
	{		
		[DispId(1)] AnnSize Empty {[System.Security.SecuritySafeCritical]get;}
		[DispId(2)] void Ctor(float width, float height);
		[DispId(3)] void Ctor(float width, float height, AnnUnit unit);
		/// <summary>
		/// Uses System.Drawing.SizeF where the rectangle interface uses the RalteRex types; COM
		/// clients must pass the matching type.
		/// </summary>
		[DispId(4)] void Ctor(System.Drawing.SizeF sz);
		/// <summary>
		/// Like the overload above it, this takes System.Drawing.SizeF, and ToSizeF returns that
		/// same type.
		/// </summary>
		[DispId(5)] void Ctor(System.Drawing.SizeF sz, AnnUnit unit);
		[DispId(6)] void Ctor(AnnPoint pt);
		[DispId(7)] bool IsEmpty {[System.Security.SecuritySafeCritical]get;}
		[DispId(8)] float Width {[System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(9)] float Height {[System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(10)] AnnUnit Unit {[System.Security.SecuritySafeCritical]get;[System.Security.SecuritySafeCritical]set;}
		[DispId(11)] float ConvertedWidth(AnnUnitConverter converter, AnnUnit unit);
		[DispId(12)] float ConvertedHeight(AnnUnitConverter converter, AnnUnit unit);
		[DispId(13)] string ToString();
		[DispId(14)] int GetHashCode();
		[DispId(15)] bool Equals(AnnSize obj);
		/// <summary>
		/// Add and Subtract take both operands as arguments and return an AnnSize.
		/// </summary>
		[DispId(16)] AnnSize Add(AnnSize sz1, AnnSize sz2);
		[DispId(17)] AnnSize Subtract(AnnSize sz1, AnnSize sz2);
		[DispId(18)] AnnPoint ToAnnPoint();
		[DispId(19)] System.Drawing.SizeF ToSizeF();
		/// <summary>
		/// Convert returns void, while ConvertTo returns an AnnSize for the same converter and
		/// unit.
		/// </summary>
		[DispId(20)] void Convert(AnnUnitConverter converter, AnnUnit unit);
		[DispId(21)] AnnSize ConvertTo(AnnUnitConverter converter, AnnUnit unit);
	}
}
