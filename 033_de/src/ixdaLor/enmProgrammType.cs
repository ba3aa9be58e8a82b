/*
 * Lists program editions from a COM type library as int values.
 */
using System;
using System.Runtime.InteropServices;

namespace ixdaLor
{
    /// <summary>
    /// Imported Enum from Type Library.
    /// </summary>
    [Guid("3a690df8-b68f-4c94-988d-dc6d370763f4")]
    [TypeIdentifier("ff808def-ea0c-41bd-b793-a5d18b8d573b", "ixdaLor.enmProgrammType")]
    public enum enmProgrammType: int
    {
        enmUndef = 0,
        /// <summary>
        /// The values without an explicit number count up from zero: enmLight 1, enmBasis 2,
        /// enmProfi 3, Mvz 4.
        /// </summary>
        enmLight,
        enmBasis,
        enmProfi,
        Mvz
    }
}
