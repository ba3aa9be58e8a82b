using System.Drawing;
using System.Windows.Forms;

namespace Leadtools.MedicalViewer
{
	/// <summary>
	/// Provides data for the <see cref="MedicalViewer.PaintInformation"/> event.
	/// </summary>
	public class MedicalViewerPaintInformationEventArgs : PaintEventArgs
	{
      /// <summary>
      /// Initializes a new instance of the <see cref="MedicalViewerPaintInformationEventArgs"/> class.
      /// </summary>
      /// <param name="graphics">The <see cref="Graphics"/> context.</param>
      /// <param name="rectangle">the cell rectangle.</param>
      /// <param name="imageRectangle">The sub cell image rectangle. Only drawing in the image rectangle will be visibled to the user.</param>
      /// <param name="cellIndex">The cell index.</param>
      /// <param name="subCellIndex">The sub cell index.</param>
      public MedicalViewerPaintInformationEventArgs(Graphics graphics, Rectangle rectangle, Rectangle imageRectangle, int cellIndex, int subCellIndex)
         : base(graphics, rectangle)
      {
         bool b = false;
         try
         {
            _cellIndex = cellIndex;
            _subCellIndex = subCellIndex;
            _imageRectangle = imageRectangle;
            // Draw starts as true; a handler can set it to false to skip drawing the information.
            _draw = true;
            b = true;
         }
         finally
         {
            // The base is disposed only when the constructor did not finish.
            if (!b)
               base.Dispose(true);
         }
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
      /// Gets the image rectangle.
      /// </summary>
      public Rectangle ImageRectangle
      {
         get { return _imageRectangle; }
      }

      /// <summary>
      /// Gets or sets a value indicating whether the informations are drawn for the cell.
      /// </summary>
      public bool Draw
      {
         get 
         { 
            return _draw; 
         }
         set 
         { 
            _draw = value;
         }
      }

		private int _cellIndex;
		private int _subCellIndex;
      private Rectangle _imageRectangle;
      private bool _draw;
	}
}
