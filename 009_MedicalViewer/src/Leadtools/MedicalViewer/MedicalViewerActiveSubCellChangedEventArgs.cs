using System;

namespace Leadtools.MedicalViewer
{
	/// <summary>
	/// Provides data for the <see cref="MedicalViewer.ActiveSubCellChanged"/> event.
	/// </summary>
	/// <remarks>
	/// <b>MedicalViewerActiveSubCellChangedEventArgs</b> provides information on the active sub cell index for the active cell.
	/// </remarks>
	/// <seealso cref="T:MedicalViewer"/>
	/// <seealso cref="P:MedicalViewerCell.ActiveSubCellIndex"/>
	public class MedicalViewerActiveSubCellChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MedicalViewerActiveSubCellChangedEventArgs"/> class.
		/// </summary>
		/// <param name="cellIndex">The index value that represents the cell.</param>
		/// <param name="subCellIndex">The index value that represents the sub cell.</param>
      /// <param name="previousSubCellIndex">The index of the sub cell before this sub cell was activated.</param>
		public MedicalViewerActiveSubCellChangedEventArgs(int cellIndex, int subCellIndex, int previousSubCellIndex)
		{
			_cellIndex = cellIndex;
			_subCellIndex = subCellIndex;
         // The previous index lets handlers undo or compare work done on the old sub cell.
         _previousSubCellIndex = previousSubCellIndex;
		}

		/// <summary>
		/// Gets the index value that represents the cell that contains the active sub cell.
		/// </summary>
		public int CellIndex
		{
			get { return this._cellIndex; }
		}

		/// <summary>
		/// Gets the active sub cell index value.
		/// </summary>
		public int SubCellIndex
		{
			get { return this._subCellIndex; }
		}

      /// <summary>
      /// Gets the index of the sub cell before this sub cell was activated.
      /// </summary>
      public int PreviousSubCellIndex
      {
         get { return _previousSubCellIndex; }
      }

      int _cellIndex;
      int _subCellIndex;
      int _previousSubCellIndex;
	}
}
