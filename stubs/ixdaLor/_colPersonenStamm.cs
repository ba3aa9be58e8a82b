// Stand-in for the front end's VB6 COM library ixdaLor: its interface _colPersonenStamm, the complete copy of the interop
// fragment 033_de/src/ixdaLor/_colPersonenStamm.cs (without [TypeIdentifier], as this is the library itself).
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace ixdaLor
{
    /// <summary>
    /// Imported Interface from Type Library.
    /// </summary>
    [ComImport()]
    [Guid("4146025a-a0b3-4047-8a92-384daab901ab")]
    public interface _colPersonenStamm : System.Collections.IEnumerable
    {

        /// <summary>
        /// These DispIds must match the type library exactly; late-bound COM callers dispatch by
        /// number, not name.
        /// </summary>
        [DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.Interface)]
        clPerson AddNew(
            [MarshalAs(UnmanagedType.BStr)]
            [In, Out, Optional] ref string sKey
        );

        /// <summary>
        /// DispId 0 makes this the default member, so COM clients can index the collection directly
        /// by position or key.
        /// </summary>
        [DispId(0)]
        clPerson this[
            [MarshalAs(UnmanagedType.Struct)]
            [In, Out] object vntIndexKey
        ]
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
        /// DispId -4 is the COM enumerator; the custom marshaler turns IEnumVARIANT into
        /// IEnumerator so foreach works.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

    }
}
