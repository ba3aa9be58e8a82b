/*
 * Reorders a WPF GridView's columns by the Index each MdGridViewColumn carries, and writes each
 * column's position back into Index. Sorting takes every column out of the grid into a separate
 * collection in ascending Index order, then moves them back. Each column is removed from one
 * collection before it is inserted into the other, so at no point is it held by both.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace de.syriria.VB
{
    public static class MdGridViewColumnExtensions
    {
        public static void SortColumnsByIndex(this GridView originalGridView)
        {
            int numColumns = originalGridView.Columns.Count;
            // This call leaves originalGridView.Columns empty; the loop below refills it. Walking
            // from the end and inserting at 0 keeps the sorted order.
            GridViewColumnCollection newGridViewColumnCollection = GetSortedGridViewColumnsCollection(originalGridView, numColumns);
            for (int i = numColumns - 1; i >= 0; --i)
            {
                GridViewColumn reorderedGridViewColumn = newGridViewColumnCollection[i];
                newGridViewColumnCollection.RemoveAt(i);
                originalGridView.Columns.Insert(0, reorderedGridViewColumn);
            }
        }

        /// <summary>
        /// Assumes every column is an MdGridViewColumn, since x.Index is read through an as-cast.
        /// OrderBy is stable, so columns with equal Index keep their current relative order.
        /// Example: A(2), B(0), C(1) yields B, C, A.
        /// </summary>
        private static GridViewColumnCollection GetSortedGridViewColumnsCollection(GridView originalGridView, int numColumns)
        {
            GridViewColumnCollection newGridViewColumnCollection = new GridViewColumnCollection();
            List<de.syriria.VB.Controls.MdGridViewColumn> tmp = originalGridView.Columns.Select(c => c as de.syriria.VB.Controls.MdGridViewColumn).OrderBy(x => x.Index).ToList();

            for (int i = numColumns - 1; i >= 0; --i)
            {
                // Taking the last remaining element and inserting it at 0 rebuilds tmp's ascending
                // order in the new collection.
                de.syriria.VB.Controls.MdGridViewColumn removedGridViewColumn = tmp.ElementAt(i);
                tmp.Remove(removedGridViewColumn);
                originalGridView.Columns.Remove(removedGridViewColumn);
                newGridViewColumnCollection.Insert(0, removedGridViewColumn);
            }
            return newGridViewColumnCollection;
        }

        /// <summary>
        /// A null collection is ignored. The direct cast requires every column to be an
        /// MdGridViewColumn.
        /// </summary>
        public static void UpdateColumnsIndex(this GridViewColumnCollection columnsCollection)
        {
            if (columnsCollection != null)
            {
                for (int i = 0; i < columnsCollection.Count; i++)
                {
                    de.syriria.VB.Controls.MdGridViewColumn tmp = (de.syriria.VB.Controls.MdGridViewColumn)columnsCollection[i];
                    tmp.Index = i;
                }
            }
        }
    }

}
