// Stand-in for the front end's VB6 COM library dalvoTo: interop declaration taken from 030_de/src/dalvoTo/_IXML.cs (left out of 030's build), completed here.
#pragma warning disable 1591

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace dalvoTo
{
  [ComImport]
  [Guid("CEA5EE06-2579-415B-BE2A-0623FED96E7A")]
  public partial interface _IXML
  {
    /// <summary>
    /// The BSTR result is marshaled to a managed string.
    /// </summary>
    [DispId(1610809344)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GibXML();

    /// <summary>
    /// The array crosses as a SAFEARRAY by ref, so the callee may replace it.
    /// </summary>
    [DispId(1610809345)]
    void FuelleKlasse([In, Out] ref Array xml);
  }
}
