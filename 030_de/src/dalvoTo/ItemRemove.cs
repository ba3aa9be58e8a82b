/*
 * Selects whether a removal also deletes the item from the database or removes it only from the
 * collection.
 */
using System.Runtime.InteropServices;

namespace dalvoTo
{
    [Guid("6AFCC5A9-B442-43D1-9D55-A24FE8F86839")]
    [TypeIdentifier("5fd26e40-4ded-47b0-8b80-548e17cebd23", "dalvoTo.ItemRemove")]
    public enum ItemRemove
    {
        RemoveDBAndColl,
        RemoveOnlyColl,
    }
}
