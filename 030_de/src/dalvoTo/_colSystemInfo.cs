/*
 * Exposes a COM collection of clSystemInfo objects with the same shape as the other collections:
 * AddNew with an optional key, a default indexer, a Count property, Remove and an enumerator.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	[ComImport]
	[Guid("807AECFF-9A57-4643-8170-80AD3F3CF9D8")]
	[TypeIdentifier]
	public interface _colSystemInfo : IEnumerable
	{
		[DispId(1610809345)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		clSystemInfo AddNew([MarshalAs(UnmanagedType.BStr)][Out][In][Optional] ref string sKey);

		[DispId(0)]
		clSystemInfo this[[MarshalAs(UnmanagedType.Struct)][In][Out] object vntIndexKey]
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
		/// Omitting mType sends ItemRemove.RemoveDBAndColl, marshaled as a four-byte integer; pass
		/// another ItemRemove value to choose a different mode.
		/// </summary>
		[DispId(1610809347)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool Remove([MarshalAs(UnmanagedType.Struct)][In][Out] ref object vntIndexKey, [Out][In][Optional] [DefaultParameterValue(ItemRemove.RemoveDBAndColl)] [MarshalAs(UnmanagedType.I4)] ref ItemRemove mType);

		/// <summary>
		/// DispId -4 is the standard COM new-enumerator id, and the custom marshaler turns the
		/// component's IEnumVARIANT into an IEnumerator so foreach works over the items.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
	}
}
