/*
 * Returns ArrayList pages: the first page, or the next or previous page relative to a value, sized
 * by count.
 */
using System;
using System.Collections;

namespace de.syriRia.Common
{
    public interface IGetter
    {
        ArrayList GetFirstPage(int count);
        ArrayList GetNextPage(Object value, int count);
        ArrayList GetPrevPage(Object value, int count);
    }
}
