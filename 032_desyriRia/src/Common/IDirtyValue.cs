/*
 * Dirty-state tracker: IsDirty, Reset, a Dest object and a Boolean Check of a value.
 */
using System;

namespace de.syriRia.Common
{
    public interface IDirtyValue
    {
        Boolean IsDirty { get; }
        Object Dest { get; }
        void Reset();
        Boolean Check(Object value);
    }
}
