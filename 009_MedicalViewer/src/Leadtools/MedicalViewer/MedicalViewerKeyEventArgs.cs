using System.Windows.Forms;

namespace Leadtools.MedicalViewer
{
	/// <remarks>
	/// <b>MedicalViewerKeyEventArgs </b>provides information on the cell and sub cell index as well as the raster image and the action that is occurring.
	/// </remarks>
	/// <seealso cref="T:MedicalViewer"/>
	public class MedicalViewerKeyEventArgs : KeyEventArgs
	{
      /// <summary>
      /// Initializes a new instance of the MedicalViewerKeyEventArgs class.
      /// </summary>
      /// <param name="cellIndex">Cell index value.</param>
      /// <param name="images">The raster image associated with the cell.</param>
      /// <param name="actionID">The action id (MedicalActionType).</param>
      /// <param name="keyData">A value indicating the key characteristics.</param>
      public MedicalViewerKeyEventArgs(int cellIndex, RasterImage[] images, int actionID, Keys keyData)
         : base(keyData)
		{
         _cellIndex = cellIndex;
         // The images array is stored by reference, not copied.
         _images = images;
         _actionID = actionID;
		}
      private int _cellIndex;
      private RasterImage[] _images;
      private int _actionID;

      /// <summary>
      /// Gets cell index value.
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
