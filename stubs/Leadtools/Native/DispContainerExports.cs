// Stand-in for the toolkit's native display container (the medical viewer's cell container, L_DispContainer* exports).
// A plain managed engine: the handle is a GCHandle to a Container that keeps, per cell index, the selection, freeze,
// animation and reference-line state the callers set; cells are inserted, removed and repositioned by index.
// Painting is left to the managed viewer control (GDI+). Returns follow the toolkit's codes: 1 = success, negative = error.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Leadtools.Internal
{
	public static unsafe class DispContainerExports
	{
		private const int SUCCESS = 1, ERROR_INV_PARAMETER = -13;

		public class Cell
		{
			public bool Selected, Frozen, Animated, AnimateAllSubCells, ReferenceEnabled;
			public int StartFrame, FrameCount = -1;
			public uint ReferenceColor;
		}

		public class Container
		{
			public readonly List<Cell> Cells = new List<Cell>();
			public bool TitlebarVisible;
			public event EventHandler Changed;
			internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
		}

		public static IntPtr L_DispContainerCreate() { return GCHandle.ToIntPtr(GCHandle.Alloc(new Container())); }
		public static void L_DispContainerDestroy(void* hContainer) { if (hContainer != null) GCHandle.FromIntPtr((IntPtr)hContainer).Free(); }
		public static Container Get(void* hContainer) { return (Container)GCHandle.FromIntPtr((IntPtr)hContainer).Target; }

		private static bool Valid(Container c, int index) { return index >= 0 && index < c.Cells.Count; }

		// Applies action to one cell, to all (-1) or to the selected ones (-2).
		private static int ForCells(void* hContainer, int index, Action<Cell> action)
		{
			Container c = Get(hContainer);
			if (index == -1 || index == -2) { foreach (Cell cell in c.Cells) if (index == -1 || cell.Selected) action(cell); }
			else if (Valid(c, index)) action(c.Cells[index]);
			else return ERROR_INV_PARAMETER;
			c.OnChanged();
			return SUCCESS;
		}

		public static int L_DispContainerInsertCell(void* hContainer, int index, uint uFlags)
		{
			Container c = Get(hContainer);
			if (index < 0 || index > c.Cells.Count) index = c.Cells.Count;
			c.Cells.Insert(index, new Cell());
			c.OnChanged();
			return index;
		}

		public static int L_DispContainerRemoveCell(void* hContainer, int index, int nReserved, uint uFlags)
		{
			Container c = Get(hContainer);
			if (index == -1) c.Cells.Clear();
			else if (Valid(c, index)) c.Cells.RemoveAt(index);
			else return ERROR_INV_PARAMETER;
			c.OnChanged();
			return SUCCESS;
		}

		public static int L_DispContainerSelectCell(void* hContainer, int index, int bSelect, uint uFlags) { return ForCells(hContainer, index, cell => cell.Selected = bSelect != 0); }
		public static int L_DispContainerIsCellSelected(void* hContainer, uint index, uint uFlags) { Container c = Get(hContainer); return Valid(c, (int)index) && c.Cells[(int)index].Selected ? 1 : 0; }
		public static int L_DispContainerFreezeCell(void* hContainer, int index, int bFreeze, uint uFlags) { return ForCells(hContainer, index, cell => cell.Frozen = bFreeze != 0); }
		public static int L_DispContainerIsCellFrozen(void* hContainer, int index, uint uFlags) { Container c = Get(hContainer); return Valid(c, index) && c.Cells[index].Frozen ? 1 : 0; }

		public static int L_DispContainerRepositionCell(void* hContainer, int nCellIndex, int nTargetIndex, int bSwap, uint uFlags)
		{
			Container c = Get(hContainer);
			if (!Valid(c, nCellIndex) || !Valid(c, nTargetIndex)) return ERROR_INV_PARAMETER;
			Cell src = c.Cells[nCellIndex];
			if (bSwap != 0) { c.Cells[nCellIndex] = c.Cells[nTargetIndex]; c.Cells[nTargetIndex] = src; }
			else { c.Cells.RemoveAt(nCellIndex); c.Cells.Insert(nTargetIndex > nCellIndex ? nTargetIndex - 1 : nTargetIndex, src); } // before the target cell
			c.OnChanged();
			return SUCCESS;
		}

		public static int L_DispContainerShowTitlebar(void* hContainer, uint bShow, uint uFlags) { Container c = Get(hContainer); c.TitlebarVisible = bShow != 0; c.OnChanged(); return SUCCESS; }

		public static int L_DispContainerStartAnimation(void* hContainer, int index, int nStartFrame, int nFrameCount, int bAllSubCells, uint uFlags)
		{
			return ForCells(hContainer, index, cell => { cell.Animated = true; cell.StartFrame = nStartFrame; cell.FrameCount = nFrameCount; cell.AnimateAllSubCells = bAllSubCells != 0; });
		}
		public static int L_DispContainerStopAnimation(void* hContainer, int index, uint uFlags) { return ForCells(hContainer, index, cell => cell.Animated = false); }
		public static int L_DispContainerIsCellAnimated(void* hContainer, int index, uint uFlags) { Container c = Get(hContainer); return Valid(c, index) && c.Cells[index].Animated ? 1 : 0; }

		public static int L_DispContainerSetReferenceColor(void* hContainer, int index, uint color) { return ForCells(hContainer, index, cell => cell.ReferenceColor = color); }
		public static int L_DispContainerEnableReferenceLine(void* hContainer, int index, int bEnable) { return ForCells(hContainer, index, cell => cell.ReferenceEnabled = bEnable != 0); }

		/// <summary>Removes cut plane line nLineIndex (-1: all) of a cell; returns the index of a cell generated from the line,
		/// which goes with it. This container generates no cells from cut planes, so there is none: -1.</summary>
		public static int L_DispContainerRemoveCutPlaneLines(void* hContainer, int index, int nLineIndex, uint uFlags)
		{
			return -1;
		}

		// The container keeps no virtual images (a cell's frames are the pages of its image) and no regions of them.
		public static int L_DispContainerGetActualPageNumber(void* hContainer, int index, int nVirtualIndex) { return -1; }
		public static int L_DispContainerIsRegionExist(void* hContainer, int index, int nVirtualIndex) { return 0; }
	}
}
