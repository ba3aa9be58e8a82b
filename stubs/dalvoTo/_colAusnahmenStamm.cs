// Stand-in for the front end's VB6 COM library dalvoTo: interop declaration taken from 030_de/src/dalvoTo/_colAusnahmenStamm.cs (left out of 030's build), completed here.
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	[ComImport]
	[Guid("B387781E-7836-4F15-9A34-EDF8B38F4566")]
	public partial interface _colAusnahmenStamm : IEnumerable
	{
		/// <summary>
		/// Every argument is by reference, so the kernel may overwrite the caller's variables; the
		/// slots follow the kernel's order, not field meaning.
		/// </summary>
		[DispId(1610809345)]
		[return: MarshalAs(UnmanagedType.Interface)]
		clAusnahme Add([MarshalAs(UnmanagedType.BStr)][In][Out] ref string Uhrzeit, [In][Out] ref short Zeile, [In][Out] ref short ArtTabelle, [In][Out] ref int bisTag, [In][Out] ref int vonTag, [In][Out] ref int AusnahmeId, [MarshalAs(UnmanagedType.BStr)][In][Out] ref string Grund, [In][Out] ref bool PraxisOffen, [MarshalAs(UnmanagedType.BStr)][In][Out] ref string BundesLand, [In][MarshalAs(UnmanagedType.BStr)][Out][Optional] ref string sKey);

		[DispId(1610809346)]
		[return: MarshalAs(UnmanagedType.Interface)]
		clAusnahme AddNew([MarshalAs(UnmanagedType.BStr)][In][Out][Optional] ref string sKey);

		[DispId(0)]
		clAusnahme this[[MarshalAs(UnmanagedType.Struct)][In][Out] object vntIndexKey]
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// DispIds are fixed by the kernel; changing one breaks late-bound calls.
		/// </summary>
		[DispId(1745027072)]
		int Count
		{
			[DispId(1745027072)]
			get;
		}

		/// <summary>
		/// DispId -4 is the standard COM enumerator slot, which makes the collection usable in
		/// foreach.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();

		/// <summary>
		/// Zeile is an int here while Add takes a short, so values above 32767 only fit this call.
		/// </summary>
		[DispId(1610809351)]
		bool Speichere([In][Out] ref int Zeile, [MarshalAs(UnmanagedType.BStr)][In][Out] ref string Bundeslandkuerzel, [In][Out][Optional] [MarshalAs(UnmanagedType.Interface)] ref VBA.Collection TermineIds);
	}
}
