using System;

namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// MedicalViewerSelectedCellsChangedEventArgs class
   /// </summary>
   public class MedicalViewerSelectedCellsChangedEventArgs : EventArgs
   {
      #region private fields
      int     _cellIndex;    
      int[]   _selectedCellsIndexes;
      #endregion

      #region constructor

      /// <summary>
      /// Initializes a new MedicalViewerSelectedCellsChangedEventArgs instance.
      /// </summary>
      /// <param name="cellIndex">An integer indicating the current active cell index</param>     
      /// <param name="selectedCellsIndexes">An integer array containing the selected cells indexes</param>     
      public MedicalViewerSelectedCellsChangedEventArgs(int cellIndex, int[] selectedCellsIndexes)
      {
         _cellIndex = cellIndex;
         _selectedCellsIndexes = selectedCellsIndexes;
      }
      #endregion

      #region public properties

      /// <summary>
      /// An integer indicating the current active cell index
      /// </summary>
      public int CellIndex
      {
         get { return _cellIndex; }
      }
      /// <summary>
      /// An integer array containing the selected cells indexes
      /// </summary>
      public int[] SelectedCellsIndexes
      {
         // Returns the stored array itself, not a copy, so any change to its elements is seen by
         // every holder of the reference.
         get { return _selectedCellsIndexes; }
      }

      #endregion
   } // End of class MedicalViewerSelectedCellsChangedEventArgs
} // namespace Leadtools.MedicalViewer
