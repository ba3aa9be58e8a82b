/*
 * Declares part of ADO's COM interface for streams and recordsets, plus two stream enums, for
 * interop. Each type has a TypeIdentifier, so the runtime treats it as the same type as the one
 * with that GUID in the ADO interop assembly. Each member's DispId gives its dispatch id on the
 * COM object.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ADODB
{
	[Guid("00000565-0000-0010-8000-00AA006D2EA4")]
	[ComImport]
	[TypeIdentifier]
	public interface _Stream
	{
		/// <summary>
		/// Read-only; ADO reports the stream's length in bytes.
		/// </summary>
		[DispId(1)]
		int Size
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
		}

		[DispId(3)]
		int Position
		{
			// Position can be read or set. Setting it moves where the next read or write begins.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[param: In]
			set;
		}

		/// <summary>
		/// Source is optional and is marshalled as a VARIANT. The enum defaults of -1 mean
		/// unspecified, so ADO chooses the mode and options.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void Open([In][Optional][MarshalAs(UnmanagedType.Struct)] object Source, [In] ConnectModeEnum Mode = ConnectModeEnum.adModeUnknown, [In] StreamOpenOptionsEnum Options = StreamOpenOptionsEnum.adOpenStreamUnspecified, [In][MarshalAs(UnmanagedType.BStr)] string UserName = "", [In][MarshalAs(UnmanagedType.BStr)] string Password = "");

		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Close();

		/// <summary>
		/// With the default of -1, ADO reads from Position to the end of the stream.
		/// </summary>
		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ReadText([In] int NumChars = -1);

		/// <summary>
		/// adWriteChar writes Data unchanged. adWriteLine also appends a line separator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		void WriteText([In][MarshalAs(UnmanagedType.BStr)] string Data, [In] StreamWriteEnum Options = StreamWriteEnum.adWriteChar);
	}

	/// <summary>
	/// Fields is the default member, so late-bound callers can index the recordset directly.
	/// </summary>
	[Guid("00000556-0000-0010-8000-00AA006D2EA4")]
	[ComImport]
	[TypeIdentifier]
	[DefaultMember("Fields")]
	public interface _Recordset : Recordset21
	{
		[DispId(0)]
		Fields Fields
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Options = -1 leaves the command type unspecified for ADO to determine.
		/// </summary>
		[DispId(1022)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Open([In][Optional][MarshalAs(UnmanagedType.Struct)] object Source, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ActiveConnection, [In] CursorTypeEnum CursorType = CursorTypeEnum.adOpenUnspecified, [In] LockTypeEnum LockType = LockTypeEnum.adLockUnspecified, [In] int Options = -1);

		/// <summary>
		/// Destination is marshalled as a VARIANT. Without PersistFormat, the recordset is saved in
		/// ADTG format.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1057)]
		void Save([In][Optional][MarshalAs(UnmanagedType.Struct)] object Destination, [In] PersistFormatEnum PersistFormat = PersistFormatEnum.adPersistADTG);
	}

	[Guid("0000057B-0000-0010-8000-00AA006D2EA4")]
	[TypeIdentifier("ef53050b-882e-4776-b643-eda472e8e3f2", "ADODB.StreamWriteEnum")]
	public enum StreamWriteEnum
	{
		adWriteChar,
		adWriteLine,
		/// <summary>
		/// The st names are aliases: stWriteChar equals adWriteChar (0) and stWriteLine equals
		/// adWriteLine (1).
		/// </summary>
		stWriteChar = 0,
		stWriteLine = 1
	}

	[Guid("0000057A-0000-0010-8000-00AA006D2EA4")]
	[TypeIdentifier("ef53050b-882e-4776-b643-eda472e8e3f2", "ADODB.StreamOpenOptionsEnum")]
	public enum StreamOpenOptionsEnum
	{
		adOpenStreamUnspecified = -1,
		adOpenStreamAsync = 1,
		adOpenStreamFromRecord = 4
	}
}
