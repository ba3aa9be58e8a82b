/*
 * Gives the column headers and widths of a list view, and each column's text for an object.
 */
using System;
using System.Collections.Generic;

namespace de.syriRia.Common
{
    public interface ICachedListView
    {
        string ColumnText(int index, object obj);
        List<String> ColumnsHeaders { get; }
        List<Int32> ColumnsWidth { get; }
    }
}
