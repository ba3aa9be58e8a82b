using System.Windows.Forms;

namespace Leadtools.MedicalViewer
{
	/// <summary>
	/// Provides data for the <see cref="MedicalViewer.MouseDoubleClick"/>, <see cref="MedicalViewer.MouseDown"/>, <see cref="MedicalViewer.MouseMove"/>, and <see cref="MedicalViewer.MouseUp"/> events. 
	/// This class is similar to the <see cref="Leadtools.MedicalViewer.MedicalViewerCellMouseEventArgs"/> class but is used when the MedicalViewerAnnotationMode is <b>AnnotationModeNone</b>.
	/// </summary>
	public class MedicalViewerMouseEventArgs : MouseEventArgs
	{
      /// <summary>
      /// Initializes a new instance of the <see cref="MedicalViewerMouseEventArgs"/> class.
      /// </summary>
      /// <param name="cellIndex">Cell index value.</param>
      /// <param name="images">The raster image associated with the cell.</param>
      /// <param name="actionID">The action id (MedicalActionType).</param>
      /// <param name="button">One of the <see cref="T:MouseButtons"/> values indicating which mouse button was pressed.</param>
      /// <param name="clicks">The number of times a mouse button was clicked.</param>
      /// <param name="x">The x-coordinate of a mouse click, in pixels.</param>
      /// <param name="y">The y-coordinate of a mouse click, in pixels.</param>
      /// <param name="delta">A signed count of the number of notches the wheel has rotated.</param>
		public MedicalViewerMouseEventArgs(int cellIndex, RasterImage[] images, int actionID, MouseButtons button, int clicks, int x, int y, int delta)
			: base(button, clicks, x, y, delta)
		{
			_cellIndex = cellIndex;
         // The array reference is kept as passed in, so callers share the same array.
         _images = images;
         // The action id is stored as a plain int, not as the action type.
         _actionID = actionID;
		}

		private int  _cellIndex;
      private RasterImage[] _images;
      private int _actionID;
      /// <summary>
      /// Gets the index value that represents the cell.
      /// </summary>
      public int CellIndex
		{
			get { return this._cellIndex; }
		}

      /// <summary>
      /// Gets the raster images associated with the cell.
      /// </summary>
      public RasterImage[] Images
      {
         get { return this._images; }
      }

      /// <summary>
      /// Gets the action id (<see cref="T:MedicalViewerActionType"/>).
      /// </summary>
      public int ActionID
      {
         get { return this._actionID; }
      }
	}
}
