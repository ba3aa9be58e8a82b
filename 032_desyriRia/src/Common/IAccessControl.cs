/*
 * Checks access to an MdOption and reports whether demo mode is on.
 */
using System;

namespace de.syriRia.Common
{
    public interface IAccessControl
    {
        Boolean CanAccess(MdOption option);
        Boolean IsDemoMode { get; }
        String ToString();
    }
}
