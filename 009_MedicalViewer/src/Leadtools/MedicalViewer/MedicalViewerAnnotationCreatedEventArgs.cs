using System;

namespace Leadtools.MedicalViewer
{
	/// <summary>
	/// Provides data for the <see cref="MedicalViewer.AnnotationCreated"/> event.
	/// </summary>
	/// <remarks>
	/// <b>MedicalViewerAnnotationCreatedEventArgs </b> provides information on the cell and subcell index as well as the annotation type.
	/// </remarks>
	/// <seealso cref="T:MedicalViewer"/>
	public class MedicalViewerAnnotationCreatedEventArgs : EventArgs
	{
	   /// <summary>
      /// Initializes a new instance of the <see cref="MedicalViewerAnnotationCreatedEventArgs"/> class.
	   /// </summary>
		/// <param name="cellIndex">The index value that represents the cell.</param>
		/// <param name="subCellIndex">The index value that represents the sub cell.</param>
      /// <param name="annotationType">The annotation type.</param>
      public MedicalViewerAnnotationCreatedEventArgs(int cellIndex, int subCellIndex, MedicalViewerActionType annotationType)
		{
			_cellIndex = cellIndex;
			_subCellIndex = subCellIndex;
			// The annotation type uses the action type enumeration.
			_annotationType = annotationType;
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
		/// Gets the annotation type.
		/// </summary>
		public MedicalViewerActionType AnnotationType
		{
			get { return this._annotationType; }
		}
      int _cellIndex;
      int _subCellIndex;
      MedicalViewerActionType _annotationType;
	}
}
