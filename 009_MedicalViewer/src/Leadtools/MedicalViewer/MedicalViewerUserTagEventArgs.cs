using System.Drawing;
using System.Windows.Forms;

namespace Leadtools.MedicalViewer
{
	/// <summary>
	/// Provides data for the <see cref="MedicalViewer.UserTag"/> event.
	/// </summary>
	public class MedicalViewerUserTagEventArgs : PaintEventArgs
	{
      /// <summary>
      /// Initializes a new instance of the <see cref="MedicalViewerUserTagEventArgs"/> class.
      /// </summary>
      /// <param name="graphics">The <see cref="Graphics"/> context for an overlay.</param>
      /// <param name="clipRectangle">The cell rectangle.</param>
      /// <param name="cellIndex">The cell index.</param>
      public MedicalViewerUserTagEventArgs(Graphics graphics, Rectangle clipRectangle, int cellIndex)
         : base(graphics, clipRectangle)
      {
         // If setting up the fields throws, the finally block disposes the base paint arguments.
         bool b = false;
         try
         {
            _cellIndex = cellIndex;
            b = true;
         }
         finally
         {
            if (!b)
               base.Dispose(true);
         }
      }
      int _cellIndex;
      /// <summary>
      /// Gets the index value that represents the cell.
      /// </summary>
      public int CellIndex
      {
         get { return _cellIndex; }
      }
	}
}
