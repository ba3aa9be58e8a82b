using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// MedicalViewerStack Class 
   /// </summary>
   public class MedicalViewerStack : MedicalViewerCommonActions
   {
      #region Private fields
      int _scrollValue;
      int _activeSubCell;
      #endregion

      #region Constructor

      /// <summary>
      /// Initializes a new MedicalViewerStack instance.
      /// </summary>
      /// <param name="scrollValue">The scroll value to set the viewer to.</param>
      /// <param name="activeSubCell">The Active Sub Cell Index.</param>
      /// <param name="sensitivity">The sensitivity of the mouse movement while the viewer is in Stack mode.</param>
      /// <param name="circularMouseMove">true to indicate that the mouse movements are circular, false otherwise.</param>
      /// <param name="cursor">The cursor to use when the action is on.</param>
      public MedicalViewerStack(int scrollValue, int activeSubCell, int sensitivity, bool circularMouseMove, Cursor cursor)
         : base(sensitivity, circularMouseMove, cursor)
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.Both;
         _scrollValue    = scrollValue;
         _activeSubCell  = activeSubCell;
      }

      /// <summary>
      /// Initializes a new MedicalViewerStack instance.
      /// </summary>
      /// <param name="scrollValue">The scroll value to set the viewer to.</param>
      /// <param name="activeSubCell">The Active Sub Cell Index.</param>
      public MedicalViewerStack(int scrollValue, int activeSubCell)
      {
         ActionApplyingLevel  |= MedicalViewerApplyingLevel.CellLevel;
         _scrollValue = scrollValue;
         _activeSubCell  = activeSubCell;
      }

      /// <summary>
      /// Initializes a new MedicalViewerStack instance.
      /// </summary>

      public MedicalViewerStack()
      {
         _scrollValue = 0;
         _activeSubCell = 0;
      }

      #endregion

      #region Public Properties

      /// <summary>
      /// An integer property that determines the Stack value of the currently active sub-cell.
      /// </summary>
      public int ScrollValue
      {
         get { return _scrollValue; }
         set 
         {
            // Setting either value adds CellLevel. If the mouse settings were changed as well, the
            // object ends up marked for both levels.
            ActionApplyingLevel  |= MedicalViewerApplyingLevel.CellLevel;
            _scrollValue = value; 
         }
      }

      /// <summary>
      /// An integer property that determines the index of the active sub-cell.
      /// </summary>
      public int ActiveSubCell
      {
         get { return _activeSubCell; }
         set 
         { 
            ActionApplyingLevel  |= MedicalViewerApplyingLevel.CellLevel;
            _activeSubCell = value; 
         }
      }

      #endregion
   }// End of class MedicalViewerStack

} // namespace Leadtools.MedicalViewer
