// Stand-in for the front end's VB6 COM library dalvoTo: interop declaration taken from 030_de/src/dalvoTo/_colSystemInfo.cs (left out of 030's build), completed here.
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	/// <summary>
	/// Collection of system entries; AddNew and Remove both go through the kernel.
	/// </summary>
	[ComImport]
	[Guid("807AECFF-9A57-4643-8170-80AD3F3CF9D8")]
	public partial interface _colSystemInfo : IEnumerable
	{
		[DispId(1610809345)]
		[return: MarshalAs(UnmanagedType.Interface)]
		clSystemInfo AddNew([MarshalAs(UnmanagedType.BStr)][Out][In][Optional] ref string sKey);

		/// <summary>
		/// Lookup by index or key; both are sent as a VARIANT.
		/// </summary>
		[DispId(0)]
		clSystemInfo this[[MarshalAs(UnmanagedType.Struct)][In][Out] object vntIndexKey]
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027072)]
		int Count
		{
			[DispId(1745027072)]
			get;
		}

		/// <summary>
		/// Leaving mType out removes from the database as well as from the collection.
		/// </summary>
		[DispId(1610809347)]
		bool Remove([MarshalAs(UnmanagedType.Struct)][In][Out] ref object vntIndexKey, [Out][In][Optional] [DefaultParameterValue(ItemRemove.RemoveDBAndColl)] [MarshalAs(UnmanagedType.I4)] ref ItemRemove mType);

		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
	}
}
