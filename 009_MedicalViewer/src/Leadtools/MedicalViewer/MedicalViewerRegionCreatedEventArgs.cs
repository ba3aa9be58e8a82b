using System;
using System.Drawing;

namespace Leadtools.MedicalViewer
{
	/// <summary>
	/// Provides data for a region created event.
	/// </summary>
	/// <remarks>
	/// <b>MedicalViewerRegionCreatedEventArgs</b> provides information on the cell and sub cell index as well as the region and its state.
	/// </remarks>
	/// <seealso cref="T:MedicalViewer"/>
	public class MedicalViewerRegionCreatedEventArgs : EventArgs
	{
	   /// <summary>
      /// Initializes a new instance of the <see cref="MedicalViewerRegionCreatedEventArgs"/> class.
	   /// </summary>
      /// <param name="region">The region.</param>
		/// <param name="cellIndex">The index value that represents the cell.</param>
		/// <param name="subCellIndex">The index value that represents the sub cell.</param>
      /// <param name="state">The region state.</param>
      public MedicalViewerRegionCreatedEventArgs(Region region, int cellIndex, int subCellIndex, MedicalViewerRegionState state)
		{
         // The region object is stored as given and shared with the caller.
         _region = region;
			_cellIndex = cellIndex;
			_subCellIndex = subCellIndex;
         _state = state;
		}

		/// <summary>
		/// Gets the index value that represents the cell.
		/// </summary>
		public int CellIndex
		{
			get { return this._cellIndex; }
		}

		/// <summary>
		/// Gets the index value that represents the sub cell.
		/// </summary>
		public int SubCellIndex
		{
			get { return this._subCellIndex; }
		}

		/// <summary>
		/// Gets the region.
		/// </summary>
		public Region Region
		{
			get { return this._region; }
		}

		/// <summary>
		/// Gets the region state.
		/// </summary>
		public MedicalViewerRegionState State
		{
			get { return this._state; }
		}
      Region _region;
      int _cellIndex;
      int _subCellIndex;
      MedicalViewerRegionState _state;
	}
}
