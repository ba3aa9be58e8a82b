using System.Windows.Forms;
using System.Drawing;

namespace Leadtools.MedicalViewer
{
	/// <summary>
	/// Provides data for the <see cref="MedicalViewer.CellMouseDoubleClick"/>, <see cref="MedicalViewer.CellMouseDown"/>, <see cref="MedicalViewer.CellMouseMove"/> and <see cref="MedicalViewer.CellMouseUp"/> events.
	/// </summary>
	/// <remarks>
	/// <b>MedicalViewerCellMouseEventArgs </b>provides information on the cell and sub cell index for a mouse event.
	/// This class is similar to the <see cref="Leadtools.MedicalViewer.MedicalViewerMouseEventArgs"/> class but is used when the MedicalViewerAnnotationMode is not <b>AnnotationModeNone</b>.
	/// </remarks>
	/// <seealso cref="T:MedicalViewerKeyEventArgs"/>
	/// <seealso cref="T:MedicalViewerMouseEventArgs"/>
	public class MedicalViewerCellMouseEventArgs : MouseEventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MedicalViewerCellMouseEventArgs"/> class.
		/// </summary>
      /// <param name="cellIndex">Cell index value.</param>
      /// <param name="subCellIndex">Sub cell index value.</param>
      /// <param name="rectangle">A Rectangle that represents the cell rectangle.</param>
      /// <param name="imageRectangle">The sub cell's image rectangle. Only mouse operations that occur in the image rectangle are visible to the user.</param>
      /// <param name="button">One of the <see cref="T:MouseButtons"/> values indicating which mouse button was pressed.</param>
      /// <param name="clicks">The number of times a mouse button was clicked.</param>
      /// <param name="x">The x-coordinate of a mouse click, in pixels.</param>
      /// <param name="y">The y-coordinate of a mouse click, in pixels.</param>
      /// <param name="delta">A signed count of the number of notches the wheel has rotated.</param>
		public MedicalViewerCellMouseEventArgs(int cellIndex, int subCellIndex, Rectangle rectangle, Rectangle imageRectangle, MouseButtons button, int clicks, int x, int y, int delta)
			: base(button, clicks, x, y, delta)
		{
         _cellIndex = cellIndex;
         _subCellIndex = subCellIndex;
         // Both rectangles are copied, since Rectangle is a value type.
         _rectangle = rectangle;
         // Code checking mouse positions should test against this rectangle, since only operations
         // inside it are visible to the user.
         _imageRectangle = imageRectangle;
		}

		private int _cellIndex;
		private int _subCellIndex;
      private Rectangle _rectangle;
      private Rectangle _imageRectangle;

      /// <summary>
      /// Gets the cell index value.
      /// </summary>
      public int CellIndex
		{
			get { return this._cellIndex; }
		}

      /// <summary>
      /// Gets the sub cell index value.
      /// </summary>
      public int SubCellIndex
      {
         get { return this._subCellIndex; }
      }

      /// <summary>
      /// Gets a Rectangle that represents the cell rectangle.
      /// </summary>
      public Rectangle Rectangle
      {
         get { return this._rectangle; }
      }

      /// <summary>
      /// Gets a Rectangle that represents the sub cells's image rectangle. Only mouse operations that occur in the image rectangle are visible to the user.
      /// </summary>
      public Rectangle ImageRectangle
      {
         get { return this._imageRectangle; }
      }
	}
}
