/*
 * Exposes a COM collection of clPerson objects: AddNew creates an entry under an optional string
 * key, the default indexer returns one and Count reports how many there are.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	[ComImport]
	[Guid("547DB23A-00EE-4263-B038-C796DD57BAB2")]
	[TypeIdentifier]
	public interface _colPersonenStamm : IEnumerable
	{
		[DispId(1610809345)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		clPerson AddNew([MarshalAs(UnmanagedType.BStr)][In][Out][Optional] ref string sKey);

		/// <summary>
		/// DispId 0 makes this the default member, and the key travels as a VARIANT, so the same
		/// indexer accepts whatever value types the component handles.
		/// </summary>
		[DispId(0)]
		clPerson this[[MarshalAs(UnmanagedType.Struct)][In][Out] object vntIndexKey]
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
		/// Called by 030 (TerminWatcher.SystemInfoAndCommands.cs) but not among the members of this fragment; its DispId is unknown.
		/// </summary>
		void ColFuelleSQL(ref string SqlAbfrage);
	}
}
