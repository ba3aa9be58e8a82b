using System.Drawing;
using System.Windows.Forms;

namespace Leadtools.MedicalViewer
{
	/// <summary>
	/// Provides data for the <see cref="MedicalViewer.Paint"/> event.
	/// </summary>
	/// <remarks>
	/// <b>MedicalViewerPaintEventArgs </b>provides information on the cell index and the sub cell index in a cell for the paint drawing.
	/// </remarks>
	/// <seealso cref="T:MedicalViewer"/>
	public class MedicalViewerPaintEventArgs : PaintEventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MedicalViewerPaintEventArgs"/> class.
		/// </summary>
		/// <param name="clipRectangle">The cell rectangle.</param>
		/// <param name="cellIndex">The cell index.</param>
		/// <param name="subCellIndex">The sub cell index.</param>
		/// <param name="graphics">The <see cref="Graphics"/> context for an overlay.</param>
		public MedicalViewerPaintEventArgs(Graphics graphics, Rectangle clipRectangle, int cellIndex, int subCellIndex)
         : base(graphics, clipRectangle)
		{
         bool b = false;
         try
         {
            _cellIndex = cellIndex;
            _subCellIndex = subCellIndex;
            b = true;
         }
         finally
         {
            // The base is disposed only if setting the indexes fails.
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

		private int _cellIndex;
		private int _subCellIndex;
	}
}
