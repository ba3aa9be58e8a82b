/*
 * Named item with a settable Name and a read-only Key object.
 */
using System;

namespace de.syriRia.Common
{
    public interface IItem
    {
        String Name { get; set; }
        Object Key { get; }
    }
}
