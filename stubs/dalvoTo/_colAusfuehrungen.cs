// Stand-in for the front end's VB6 COM library dalvoTo: interop declaration taken from 030_de/src/dalvoTo/_colAusfuehrungen.cs (left out of 030's build), completed here.
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	/// <summary>
	/// Embedded COM interop view of the kernel's treatment collection; the GUID must match the
	/// kernel's type library or the cast from the COM object fails at runtime.
	/// </summary>
	[ComImport]
	[Guid("C9A1E432-3946-4C17-86BA-918BEDC93FAB")]
	public partial interface _colAusfuehrungen : IEnumerable
	{
		/// <summary>
		/// The kernel may write back through key, so it is passed by reference even when left out.
		/// </summary>
		[DispId(1610809344)]
		[return: MarshalAs(UnmanagedType.Interface)]
		clAusfuehrung AddNew([MarshalAs(UnmanagedType.Struct)][Out][In][Optional] ref object key);

		[DispId(0)]
		clAusfuehrung this[[MarshalAs(UnmanagedType.Struct)][In][Out] object vntIndexKey]
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Count is a method here, unlike the sibling collections where it is a property.
		/// </summary>
		[DispId(1610809346)]
		int Count();

		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
	}
}
