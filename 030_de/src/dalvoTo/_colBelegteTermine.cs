/*
 * Exposes a COM collection of clBelegteTermine objects that ColFuelle fills in bulk and that is
 * then read through Count and the default indexer, or extended one entry at a time with AddNew.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	[ComImport]
	[Guid("3F42AF49-F494-4479-A183-E2B6661782E3")]
	[TypeIdentifier]
	public interface _colBelegteTermine : IEnumerable
	{
		[DispId(1610809345)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		clBelegteTermine AddNew([MarshalAs(UnmanagedType.BStr)][In][Out][Optional] ref string sKey);

		[DispId(0)]
		clBelegteTermine this[[MarshalAs(UnmanagedType.Struct)][In][Out] object vntIndexKey]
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
		/// Parameter is marshaled as a VARIANT, so it can carry any value COM allows; both
		/// arguments are by reference and may come back changed.
		/// </summary>
		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ColFuelle([In][Out] ref SqlAbfrage SqlAbfrage, [MarshalAs(UnmanagedType.Struct)][In][Out] ref object Parameter);
	}
}
