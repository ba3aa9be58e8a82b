// Stand-in for the front end's VB6 COM library syvaVikKernelV310S: interop declaration taken from 030_de/src/syvaVikKernelV310S/_colBelTerminePersonal.cs (left out of 030's build), completed here.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace syvaVikKernelV310S
{
  /// <summary>
  /// Embedded COM interface, so the GUID and DispIds must match the component's type library.
  /// </summary>
  [ComImport]
  [Guid("91BD7FBB-2CB5-4383-8CD5-2EA29DF86610")]
  public partial interface _colBelTerminePersonal
  {
    [DispId(1610809347)]
    [return: MarshalAs(UnmanagedType.Interface)]
    clBelTerminePersonal ADDNew([In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string sKey);

    /// <summary>
    /// Every argument is passed by ref, and the component may overwrite it. Pass locals rather than
    /// fields you need unchanged.
    /// </summary>
    [DispId(1610809348)]
    [return: MarshalAs(UnmanagedType.Interface)]
    clBelTerminePersonal Add([In, Out] ref int lfdNummer, [In, Out] ref int BTID, [In, Out] ref int Datum, [In, Out] ref int PersonVon, [In, Out] ref int PersonBis, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Art, [In, Out] ref short Behandler, [In, Out] ref int PersonId, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string sKey);

    /// <summary>
    /// The index is a VARIANT passed by ref and can be a position or a key.
    /// </summary>
    [DispId(1745027074)]
    [return: MarshalAs(UnmanagedType.Interface)]
    clBelTerminePersonal get_Item([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);

    [DispId(1745027073)]
    int Count { [DispId(1745027073)] get; }

    /// <summary>
    /// The query text is passed by ref as a BSTR.
    /// </summary>
    [DispId(1610809352)]
    void ColFuelleSQL([In, Out, MarshalAs(UnmanagedType.BStr)] ref string SqlAbfrage);
  }
}
