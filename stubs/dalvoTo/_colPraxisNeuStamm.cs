// Stand-in for the front end's VB6 COM library dalvoTo: interop declaration taken from 030_de/src/dalvoTo/_colPraxisNeuStamm.cs (left out of 030's build), completed here.
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	[ComImport]
	[Guid("C5F6AE2E-1507-446F-84CD-7D6329068EDF")]
	public partial interface _colPraxisNeuStamm : IEnumerable
	{
		/// <summary>
		/// DispIds differ from the other collections, so they must not be copied between
		/// interfaces.
		/// </summary>
		[DispId(1610809346)]
		[return: MarshalAs(UnmanagedType.Interface)]
		clPraxisNeu AddNew([MarshalAs(UnmanagedType.BStr)][In][Out][Optional] ref string sKey);

		[DispId(0)]
		clPraxisNeu this[[MarshalAs(UnmanagedType.Struct)][In][Out] object vntIndexKey]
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
		/// When mType is omitted, the default RemoveDBAndColl applies, which removes the entry from
		/// both the database and the collection.
		/// </summary>
		[DispId(1610809348)]
		bool Remove([MarshalAs(UnmanagedType.Struct)][In][Out] ref object vntIndexKey, [In][MarshalAs(UnmanagedType.I4)][Out][Optional] [DefaultParameterValue(ItemRemove.RemoveDBAndColl)] ref ItemRemove mType);

		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();

		/// <summary>
		/// Zeile is passed by reference, so the kernel may change it.
		/// </summary>
		[DispId(1610809353)]
		bool Speichere([In][Out] ref int Zeile);
	}
}
