/*
 * Exposes a Changed event for types that signal modifications.
 */
using System;

namespace de.syriRia.Common
{
    public interface IChangedNotifying
    {
        event EventHandler Changed;
    }
}
