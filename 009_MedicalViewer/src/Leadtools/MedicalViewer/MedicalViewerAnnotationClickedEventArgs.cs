using System;

namespace Leadtools.MedicalViewer
{
	/// <summary>
	/// Provides data for the <see cref="MedicalViewer.AnnotationClicked"/> event.
	/// </summary>
	/// <seealso cref="T:MedicalViewer"/>
	public class MedicalViewerAnnotationClickedEventArgs : EventArgs
	{
	   /// <summary>
      /// Initializes a new instance of the <see cref="MedicalViewerAnnotationClickedEventArgs"/> class.
	   /// </summary>
		/// <param name="cellIndex">The index value that represents the cell.</param>
		/// <param name="subCellIndex">The index value that represents the sub cell.</param>
      /// <param name="x">The x-coordinate of a mouse click, in pixels.</param>
      /// <param name="y">The y-coordinate of a mouse click, in pixels.</param>
      /// <param name="mouseButton">One of the <see cref="T:MedicalViewerMouseButtons"/> values indicating which mouse button was pressed.</param>
      public MedicalViewerAnnotationClickedEventArgs(int cellIndex, int subCellIndex, int x, int y, MedicalViewerMouseButtons mouseButton)
		{
			_cellIndex = cellIndex;
			_subCellIndex = subCellIndex;
         _mouseButton = mouseButton;
         // Coordinates are kept exactly as passed, with no conversion.
         _x = x;
         _y = y;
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
      private int _cellIndex;
      private int _subCellIndex;
      private int _x;
      private int _y;
      private MedicalViewerMouseButtons _mouseButton;

      /// <summary>
      /// The x-coordinate of a mouse click, in pixels.
      /// </summary>
      public int X
      {
        get { return this._x; }
      }

      /// <summary>
      /// The y-coordinate of a mouse click, in pixels.
      /// </summary>
      public int Y
      {
        get { return this._y; }
      }

      /// <summary>
      /// One of the <see cref="T:MedicalViewerMouseButtons"/> values indicating which mouse button was pressed.
      /// </summary>
      public MedicalViewerMouseButtons Button
      {
         get { return this._mouseButton; }
      }
	}
}
