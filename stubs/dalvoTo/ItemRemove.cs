// Stand-in for the front end's VB6 COM library dalvoTo: interop declaration taken from 030_de/src/dalvoTo/ItemRemove.cs (left out of 030's build), completed here.
using System.Runtime.InteropServices;

namespace dalvoTo
{
    /// <summary>
    /// Implicit values 0 and 1. Reordering the members changes the numbers sent over COM.
    /// </summary>
    [Guid("6AFCC5A9-B442-43D1-9D55-A24FE8F86839")]
    public enum ItemRemove
    {
        RemoveDBAndColl,
        RemoveOnlyColl,
    }
}
