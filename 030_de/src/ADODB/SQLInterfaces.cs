/*
 * Declares COM interop views of an ADO recordset and a VBA collection, so managed code reaches
 * those COM objects by dispatch id. Members marked InternalCall have no managed body: the runtime
 * forwards each call and marshals object arguments as VARIANTs. A recordset is opened with Open,
 * then walked with MoveFirst or MoveNext while EOF is false, read through Fields, and finally
 * closed with Close.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ADODB;
using VBA;

namespace ADODB
{
    /// <summary>
    /// DefaultMember together with DispId 0 on Fields makes Fields the default member, so
    /// late-bound indexing of a recordset reaches a field. TypeIdentifier lets the runtime treat
    /// this interface as the same type as any other interface with this Guid.
    /// </summary>
    [ComImport]
    [DefaultMember("Fields")]
    [Guid("00000556-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier]
    public interface _Recordset : Recordset21
    {
        /// <summary>
        /// BOF and EOF are both true when the recordset holds no rows, so check EOF before the
        /// first read.
        /// </summary>
        [DispId(1002)]
        bool BOF
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1002)]
            get;
        }

        [DispId(1006)]
        bool EOF
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1006)]
            get;
        }

        [DispId(0)]
        ADODB.Fields Fields
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// ADO returns -1 when the cursor cannot tell the count, for example with a forward-only
        /// cursor, so this is not a safe loop bound.
        /// </summary>
        [DispId(1010)]
        int RecordCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1010)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1012)]
        void AddNew([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object FieldList, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Values);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1014)]
        void Close();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1015)]
        void Delete([In]  ADODB.AffectEnum AffectRecords = AffectEnum.adAffectCurrent);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1018)]
        void MoveNext();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1020)]
        void MoveFirst();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1021)]
        void MoveLast();
        /// <summary>
        /// The unspecified defaults and Options -1 leave the cursor type, lock type and command
        /// kind to the provider.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1022)]
        void Open(
          [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Source,
          [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object ActiveConnection,
          [In] ADODB.CursorTypeEnum CursorType = CursorTypeEnum.adOpenUnspecified,
          [In] ADODB.LockTypeEnum LockType = LockTypeEnum.adLockUnspecified,
          [In] int Options = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1025)]
        void Update([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Fields, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Values);

        /// <summary>
        /// Typed as object because ADO accepts a criteria string, an array of bookmarks or a filter
        /// constant.
        /// </summary>
        [DispId(1030)]
        object Filter
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1030)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1030)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Set this before Open, because it is read-only while the recordset is open.
        /// </summary>
        [DispId(1051)]
        ADODB.CursorLocationEnum CursorLocation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1051)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1051)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1036)]
        bool Supports([In] ADODB.CursorOptionEnum CursorOptions);

        /// <summary>
        /// Not among the members of this fragment: State is read by 030 (its DispId is unknown).
        /// </summary>
        int State { get; }
    }
}

namespace VBA
{
    [ComImport]
    [DefaultMember("Item")]
    [Guid("A4C46780-499F-101B-BB78-00AA00383CBB")]
    [TypeIdentifier]
    public interface _Collection : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Item([In] [MarshalAs(UnmanagedType.Struct)] ref object Index);

        /// <summary>
        /// Adding with a key that is already present raises a COM error, and Before and After may
        /// not both be given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Add(
          [In] [MarshalAs(UnmanagedType.Struct)] ref object Item,
          [In] [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Key,
          [In] [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Before,
          [In] [Optional] [MarshalAs(UnmanagedType.Struct)] ref object After);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Count();

        /// <summary>
        /// DispId -4 marks the enumerator member, and the custom marshaler turns the COM enumerator
        /// into an IEnumerator, so foreach works over the collection.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        /// <summary>
        /// Not among the members of this fragment (its DispId is unknown); the index is a key or a position from 1.
        /// </summary>
        void Remove(ref object Index);
    }
}
