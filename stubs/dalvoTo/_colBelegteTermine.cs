// Stand-in for the front end's VB6 COM library dalvoTo: interop declaration taken from 030_de/src/dalvoTo/_colBelegteTermine.cs (left out of 030's build), completed here.
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	/// <summary>
	/// Collection of booked appointments filled by the kernel through ColFuelle.
	/// </summary>
	[ComImport]
	[Guid("3F42AF49-F494-4479-A183-E2B6661782E3")]
	public partial interface _colBelegteTermine : IEnumerable
	{
		[DispId(1610809345)]
		[return: MarshalAs(UnmanagedType.Interface)]
		clBelegteTermine AddNew([MarshalAs(UnmanagedType.BStr)][In][Out][Optional] ref string sKey);

		[DispId(0)]
		clBelegteTermine this[[MarshalAs(UnmanagedType.Struct)][In][Out] object vntIndexKey]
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
		/// Parameter is marshalled as a VARIANT, so any value the kernel accepts for the given
		/// query may be passed.
		/// </summary>
		[DispId(1610809350)]
		void ColFuelle([In][Out] ref SqlAbfrage SqlAbfrage, [MarshalAs(UnmanagedType.Struct)][In][Out] ref object Parameter);
	}
}
