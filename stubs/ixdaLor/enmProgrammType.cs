// Stand-in for the front end's VB6 COM library ixdaLor: its enum enmProgrammType, the complete copy of the interop fragment
// 033_de/src/ixdaLor/enmProgrammType.cs (without [TypeIdentifier], as this is the library itself).
using System;
using System.Runtime.InteropServices;

namespace ixdaLor
{
    /// <summary>
    /// Imported Enum from Type Library.
    /// </summary>
    [Guid("3a690df8-b68f-4c94-988d-dc6d370763f4")]
    public enum enmProgrammType: int
    {
        /// <summary>
        /// Later members take implicit consecutive values, so inserting one shifts the numbers that
        /// the type library expects.
        /// </summary>
        enmUndef = 0,
        enmLight,
        enmBasis,
        enmProfi,
        Mvz
    }
}
