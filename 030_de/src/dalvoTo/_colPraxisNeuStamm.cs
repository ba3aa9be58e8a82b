/*
 * Exposes a COM collection of clPraxisNeu objects: AddNew creates an entry, the indexer and
 * foreach read entries, Remove drops one, and Speichere takes a row number and returns the
 * component's bool result. Member order follows the component's interface, so entries must not be
 * reordered.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	[ComImport]
	[Guid("C5F6AE2E-1507-446F-84CD-7D6329068EDF")]
	[TypeIdentifier]
	public interface _colPraxisNeuStamm : IEnumerable
	{
		[DispId(1610809346)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		clPraxisNeu AddNew([MarshalAs(UnmanagedType.BStr)][In][Out][Optional] ref string sKey);

		[DispId(0)]
		clPraxisNeu this[[MarshalAs(UnmanagedType.Struct)][In][Out] object vntIndexKey]
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027072)]
		int Count
		{
			[DispId(1745027072)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// mType is sent as a four-byte integer, and when it is omitted DefaultParameterValue
		/// supplies ItemRemove.RemoveDBAndColl, so a bare Remove(key) call uses that mode. The
		/// vntIndexKey VARIANT is passed by reference, and the result is the component's bool.
		/// </summary>
		[DispId(1610809348)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool Remove([MarshalAs(UnmanagedType.Struct)][In][Out] ref object vntIndexKey, [In][MarshalAs(UnmanagedType.I4)][Out][Optional] [DefaultParameterValue(ItemRemove.RemoveDBAndColl)] ref ItemRemove mType);

		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();

		[DispId(1610809353)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool Speichere([In][Out] ref int Zeile);
	}
}
