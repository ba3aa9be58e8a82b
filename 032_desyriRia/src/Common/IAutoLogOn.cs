/*
 * Maps host information to an Int32 id for automatic log-on.
 */
using System;

namespace de.syriRia.Common
{
    public interface IAutoLogOn
    {
        Int32 GetAutoLogOnId(HostInformation info);
    }
}
