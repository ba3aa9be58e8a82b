using System;

namespace Leadtools.MedicalViewer
{
	/// <summary>
	/// Provides data for the <see cref="MedicalViewer.AnimationInformation"/> event.
	/// </summary>
	/// <remarks>
	/// <b>MedicalViewerAnimationInformationEventArgs</b> provides information on the cell index.
	/// </remarks>
	/// <seealso cref="T:MedicalViewerCell"/>
	public class MedicalViewerAnimationInformationEventArgs : EventArgs
	{
		/// <summary>
      /// Initializes a new instance of the <see cref="MedicalViewerAnimationInformationEventArgs"/> class.
		/// </summary>
		/// <param name="cellIndex">The cell index value.</param>
      public MedicalViewerAnimationInformationEventArgs(int cellIndex)
		{
         _cellIndex = cellIndex;
		}

		private int _cellIndex;

	   /// <summary>
		/// Gets the index value that represents the cell.
	   /// </summary>
		public int CellIndex
		{
			get { return this._cellIndex; }
		}
	}
}
