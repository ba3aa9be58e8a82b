/*
 * Keeps a managed list of viewer cells in step with a native display container reached through
 * hContainer. SetCellsCollectionParent must run before the container calls, because it copies the
 * handle and parent viewer that Clear, SelectAll, InvertSelection, FreezeAll, FreezeSelected,
 * Reposition and OnItemAdded rely on. Remove and RemoveAt strip a cell's cut plane lines and
 * record its position in Index before the base removal. Reposition and Clear change the native
 * container first and then rebuild the managed list to match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Leadtools.MedicalViewer
{
	/// <summary>
	/// Represents a collection of <see cref="MedicalViewerCell"/> objects.
	/// </summary>
	/// <typeparam name="T">The <b>MedicalViewerCell</b> type.</typeparam>
	/// <remarks>
	/// Use the <see cref="MedicalViewerCellCollection&lt;T>"/> class to control cell collections including add cells, remove cells, clear all cells, selection.
	/// </remarks>
	/// <seealso cref="T:MedicalViewerCell"/>
	[System.Reflection.DefaultMember("Item")]
	public class MedicalViewerCellCollection<T> :
   		 RasterCollection<MedicalViewerCell>
		where T : MedicalViewerCell
	{
        /// <summary>
        /// Holds the position being removed by Remove or RemoveAt; Clear and Reposition set it to
        /// -1 while they run and then to 0.
        /// </summary>
        internal int Index;
      internal IntPtr hContainer;
      internal MedicalViewer _parent;
	   internal void SetCellsCollectionParent(MedicalViewer parent)
      {
         hContainer = parent.hContainer;
		 _parent = parent;
         // Cells added before a parent existed are attached here, once the parent is known.
         foreach (MedicalViewerCell cell in this)
            cell.AttachToParent(parent); 			
      }

      public override bool Remove(MedicalViewerCell item)
      {
			//Remove all cut plane lines
			int count = item.ReferenceLine.CutPlaneLines.Count;
			// The count is read once before the loop, because Count shrinks as each line is
			// removed from slot 0.
			for (int i = 0; i < count; i++)
				item.ReferenceLine.CutPlaneLines.RemoveAt(0);

         // IndexOf runs before the base removal, while the cell is still in the list.
         Index = IndexOf(item);
         return base.Remove(item);
      }

      protected override void OnItemAdded(RasterCollectionEventArgs<MedicalViewerCell> e)
		{
        MedicalViewerCell cell = e.Item;
		cell.AttachToParent(_parent);
		
   	}
      protected override void OnItemRemoved(RasterCollectionEventArgs<MedicalViewerCell> e)
		{
		 MedicalViewerCell cell = e.Item;
		 cell.DeAttachFromParent();
         base.OnItemRemoved(e);
   	}
      public override void RemoveAt(int index)
      {
			//Remove all cut plane lines
			int count = this[index].ReferenceLine.CutPlaneLines.Count;
			for (int i = 0; i < count; i++)
				this[index].ReferenceLine.CutPlaneLines.RemoveAt(0);

         Index = index;
         base.RemoveAt(index);
      }
      public override unsafe void Clear()
      {
         MedicalViewerCell cell;
         unsafe
         {
            // The native container drops its cells before the managed windows and list are
            // cleared.
            NativeMethods.L_DispContainerRemoveCell(hContainer.ToPointer(), -1, 0, 0);

            IEnumerator<MedicalViewerCell> enumerator = GetEnumerator();
            try
            {
               cell = null;
               // Each cell's window is removed from the parent's controls, hidden and released.
               while (enumerator.MoveNext())
               {
                  cell = enumerator.Current;
                  _parent.Controls.Remove(cell._window);
                  cell._window.Hide();
                  cell._window = null;
               }
            }
            finally
            {
               if (enumerator != null)
                  enumerator.Dispose();
            }

            Index = -1;
            base.Clear();
            Index = 0;
         }
      }
      public void SelectAll(bool select)
      {
         try
         {
            unsafe
            {
                  NativeMethods.B_ThrowLTException(NativeMethods.L_DispContainerSelectCell(hContainer.ToPointer(), -1, select ? 1 : 0, 0));
            }
         }
         finally
         {
         }
      }
      public void InvertSelection()
      {
         try
         {
            unsafe
            {
               void* pHContainer = hContainer.ToPointer();
               // Each cell's native selected state is read and the opposite is written back; with
               // cells 0 selected and 1 not, cell 0 ends deselected and cell 1 selected.
               for (int i = 0; i < this.Count; i++)
                  NativeMethods.B_ThrowLTException(NativeMethods.L_DispContainerSelectCell(pHContainer, i,
                     NativeMethods.L_DispContainerIsCellSelected(pHContainer, (uint)i, 0) == 0 ? 1 : 0, 0));
            }
         }
         finally
         {
         }
      }
      public void FreezeAll(bool freeze)
      {
         try
         {
             unsafe
            {
               NativeMethods.B_ThrowLTException(NativeMethods.L_DispContainerFreezeCell(hContainer.ToPointer(), -1, freeze ? 1 : 0, 0));
            }
         }
         finally
         {
         }
      }
      public void FreezeSelected(bool freeze)
      {
         try
         {
             unsafe
            {
                  NativeMethods.B_ThrowLTException(NativeMethods.L_DispContainerFreezeCell(hContainer.ToPointer(), -2, freeze ? 1 : 0, 0));
            }
         }
         finally
         {
         }
      }
      public void Reposition(int cellIndex, int targetCellIndex, bool swap)
      {
         // For a swap, the two indexes are ordered so that src is never greater than dest; for example, (5, 2)
         // becomes src 2 and dest 5.
         int src = cellIndex, dest = targetCellIndex;
         if (swap && src > dest)
         {
            src = targetCellIndex;
            dest = cellIndex;
         }

         MedicalViewerCell cell1 = null;
         MedicalViewerCell cell2 = null;
         MedicalViewerCell targetCell = null;
         // Equal indexes return before the native call, so nothing changes in either list.
         if (src == dest)
            return;
         unsafe
         {
            NativeMethods.L_DispContainerRepositionCell(hContainer.ToPointer(), src, dest, swap ? 1 : 0, 0);

            Index = -1;
            // Swap trace with [A,B,C,D], src 1, dest 3: RemoveAt(1) gives [A,C,D], removing D
            // gives [A,C], Insert(1,D) gives [A,D,C], Insert(3,B) gives [A,D,C,B].
            if (swap)
            {
               cell1 = this[src];
               cell2 = this[dest];

               base.RemoveAt(src);
               // cell2 is removed by reference, because the earlier RemoveAt(src) has moved it
               // from slot dest to dest - 1.
               base.Remove(cell2);
               Insert(src, cell2);
               Insert(dest, cell1);
            }
            else
            {
               targetCell = this[src];
               // Move trace with [A,B,C,D], src 0, dest 2: A is removed to give [B,C,D], then
               // inserted at 1 to give [B,A,C,D].
               base.RemoveAt(src);
               // Removing src shifts every later cell down by one, so when dest is later the target slot becomes dest
               // - 1.
               Insert(src < dest ? dest - 1 : dest, targetCell);
            }
            Index = 0;
         }
      }
	}
}
