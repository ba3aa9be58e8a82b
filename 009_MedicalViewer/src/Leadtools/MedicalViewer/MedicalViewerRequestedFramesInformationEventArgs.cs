using System;

namespace Leadtools.MedicalViewer
{
	/// <summary>
	/// Provides data for an event that requests frames for a cell.
	/// It also provides information on the requested frames for the specified cell.
	/// </summary>
	public class MedicalViewerRequestedFramesInformationEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MedicalViewerRequestedFramesInformationEventArgs"/> class.
		/// </summary>
		/// <param name="cellIndex">The cell index value.</param>
		/// <param name="requestedFramesIndexes">An array that represents the requested frames.</param>
      public MedicalViewerRequestedFramesInformationEventArgs(int cellIndex, int[] requestedFramesIndexes)
		{
			this._cellIndex = cellIndex;
			// The array is kept by reference, so the caller and handlers share it.
			this._frameIndexes = requestedFramesIndexes;
		}

	 /// <summary>
		/// Gets the index value that represents the cell.
	 /// </summary>
		public int CellIndex
		{
			get { return this._cellIndex; }
		}

		/// <summary>
		/// Gets the array of requested frames. This property returns an array of integer frames indexes that should be displayed for the specified cell.
		/// </summary>
		public int[] RequestedFramesIndexes
		{
         get { return this._frameIndexes; }
		}
      int _cellIndex;
      int[] _frameIndexes;
	}
}
