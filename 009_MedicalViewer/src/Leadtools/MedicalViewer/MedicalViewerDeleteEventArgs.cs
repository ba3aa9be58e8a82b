using System;

namespace Leadtools.MedicalViewer
{
	/// <summary>
	/// Provides data for the <see cref="MedicalViewer.Delete"/> event.
	/// </summary>
	/// <seealso cref="T:MedicalViewer"/>
	public class MedicalViewerDeleteEventArgs : EventArgs
	{
	   /// <summary>
      /// Initializes a new instance of the <see cref="MedicalViewerDeleteEventArgs"/> class.
	   /// </summary>
	   /// <param name="cellIndexes">The cell index values to be deleted.</param>
	   public MedicalViewerDeleteEventArgs(int[] cellIndexes)
	   {
		   _delete = true;
         // Cloning keeps later changes by the caller out of the event's list; a null array throws
         // here.
         _cellIndexes = (int[])cellIndexes.Clone();
	   }

      int[] _cellIndexes;

		/// <summary>
		/// Gets the cell index values to be deleted.
		/// </summary>
		public int[] CellIndexes
		{
			get { return this._cellIndexes; }
		}

		bool _delete;

		/// <summary>
		/// Gets or sets a value indicating whether the specified cell index values should be deleted.
		/// </summary>
		public bool Delete
		{
			get { return _delete; }
			set { _delete = value; }
		}
	}
}
