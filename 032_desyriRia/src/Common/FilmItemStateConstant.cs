/*
 * Flag states of a film item; Marked and Deleted can be combined.
 */
using System;

namespace de.syriRia.Common
{
    [Flags]
    public enum FilmItemStateConstant
    {
        None = 0,
        Marked = 1,
        Deleted = 2
    }
}
