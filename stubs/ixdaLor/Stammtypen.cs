// Stand-in for the front end's VB6 COM library ixdaLor: types its callers only name (fields and property types), declared
// without members.
using System.Runtime.InteropServices;

namespace ixdaLor
{
    [ComImport]
    [Guid("bf9c826b-ebb8-4817-9259-ba4a0b54ac6a")]
    public interface clSystemInfo
    {
    }

    [ComImport]
    [Guid("583eb31d-0b62-41af-b3f2-37e62da26cb0")]
    public interface colSystemInfo
    {
    }

    [ComImport]
    [Guid("7ee16ea3-5608-4623-a207-6d94e288e663")]
    public interface colPraxisNeuStamm
    {
    }
}
