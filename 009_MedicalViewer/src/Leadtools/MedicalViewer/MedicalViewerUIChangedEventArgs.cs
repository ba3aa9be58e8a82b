using System;

namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// MedicalViewerUIChangedEventArgs class
   /// </summary>
   public class MedicalViewerUIChangedEventArgs : EventArgs
   {
      #region private fields
      int    _cellIndex;    
      int    _subCellIndex;
      int    _x;  
      int    _y;  
      MedicalViewerActionType _actionType;
      MedicalViewerActionStatus _status;
      #endregion

      #region constructor

      /// <summary>
      /// Initializes a new MedicalViewerUIChangedEventArgs instance.
      /// </summary>
      /// <param name="action">An MedicalViewerActionType indicating the current action type</param>      
      /// <param name="cellIndex">An integer indicating the current cell index</param>      
      /// <param name="subCellIndex">An integer indicating the current sub-cell index</param>        
      /// <param name="x">An integer indicating the current x-location of the mouse button</param>      
      /// <param name="y">An integer indicating the current y-location of the mouse button</param>      
      /// <param name="status">An MedicalViewerActionStatus indicating the current action status</param>      
      public MedicalViewerUIChangedEventArgs(MedicalViewerActionType action, int cellIndex, int subCellIndex, int x, int y, MedicalViewerActionStatus status)
      {
         _cellIndex     = cellIndex;
         _subCellIndex  = subCellIndex;
         _x = x;
         _y = y;
         _status = status;
         _actionType = action;
      }
      #endregion

      #region public properties

      /// <summary>
      /// An integer indicating the current cell index
      /// </summary>
      public int CellIndex
      {
         get { return _cellIndex; }
      }
      /// <summary>
      /// An integer indicating the current sub-cell index
      /// </summary>
      public int SubCellIndex
      {
         get { return _subCellIndex; }
      }
      /// <summary>
      /// An integer indicating the current mouse x-location
      /// </summary>
      public int X
      {
         // X and Y are the mouse position as passed by the raiser. No coordinate conversion is
         // done here.
         get { return _x; }
      }
      /// <summary>
      /// An integer indicating the current mouse y-location
      /// </summary>
      public int Y
      {
         get { return _y; }
      }
      /// <summary>
      /// An MedicalViewerActionType indicating the current action type
      /// </summary>
      public MedicalViewerActionType ActionType
      {
         get { return _actionType; }
      }

      /// <summary>
      /// An MedicalViewerActionStatus indicating the current action status
      /// </summary>
      public MedicalViewerActionStatus ActionState
      {
         get { return _status; }
      }
      #endregion
   } // End of class MedicalViewerUIChangedEventArgs
} // namespace Leadtools.MedicalViewer
