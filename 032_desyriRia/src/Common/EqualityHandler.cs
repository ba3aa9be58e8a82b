/*
 * Callback that decides whether two objects count as equal.
 */
using System;

namespace de.syriRia.Common
{
    public delegate Boolean EqualityHandler(Object a, Object b);
}
