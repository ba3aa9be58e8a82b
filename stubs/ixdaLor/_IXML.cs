// Stand-in for the front end's VB6 COM library ixdaLor: the interface _IXML through which its data classes turn themselves
// into the front end's text record and back. The record is the one the scheduler server writes (030 clOrtWrapper.GibXML):
// the tag "<clName/>", then each field followed by "/>", always in the same order.
using System;
using System.Runtime.InteropServices;

namespace ixdaLor
{
    [ComImport]
    [Guid("8dd7ab1e-8665-42c5-8348-57eefa3f25eb")]
    public interface _IXML
    {
        [DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GibXML();

        /// <summary>
        /// Gets the pieces of a record split at "/&gt;"; the first piece is the tag.
        /// </summary>
        [DispId(1610809345)]
        void FuelleKlasse([In, Out] ref Array xml);
    }
}
