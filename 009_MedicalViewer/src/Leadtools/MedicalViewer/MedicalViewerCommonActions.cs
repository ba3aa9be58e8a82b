using System.Windows.Forms;

namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// MedicalViewerCommonActions class
   /// </summary>
   public class MedicalViewerCommonActions : MedicalViewerBaseAction
   {
       #region private fields

       Cursor _actionCursor;
       int _sensitivity;
       bool _circularMouseMove;

       #endregion

       #region Constructor

       /// <summary>
       /// Initializes a new MedicalViewerCommonActions instance.
       /// </summary>
       /// <param name="sensitivity">The sensitivity of the mouse movement while the action is on.</param>
       /// <param name="circularMouseMove">true to indicate that the mouse movements are circular, false otherwise.</param>
       /// <param name="cursor">The cursor to use when the action is on.</param>
       public MedicalViewerCommonActions(int sensitivity, bool circularMouseMove, Cursor cursor)
       {
           ActionApplyingLevel |= MedicalViewerApplyingLevel.ViewerLevel;
           _circularMouseMove = circularMouseMove;
           _sensitivity = sensitivity;
           _actionCursor = cursor;
       }

       /// <summary>
       /// Initializes a new MedicalViewerCommonActions instance.
       /// </summary>
       public MedicalViewerCommonActions()
       {
           _circularMouseMove = true;
           _sensitivity = 100;
           _actionCursor = Cursors.Hand;
       }
       #endregion

       #region Public Properties
      /// <summary>
      /// A Cursor property that determines the cursor appears when the action is activated
      /// </summary>
      public Cursor ActionCursor
      {
         set
         {
            // Changing any shared mouse setting adds ViewerLevel to the level and keeps any bits
            // already set, so an object can end up marked for both levels.
            ActionApplyingLevel |= MedicalViewerApplyingLevel.ViewerLevel;
            _actionCursor = value; 
         }
         get { return _actionCursor; }
      }

      /// <summary>
      /// An integer property that determines the mouse sensitivity  while scrolling the viewer in one of the actions
      /// </summary>
      public int Sensitivity
      {
         set 
         { 
             ActionApplyingLevel |= MedicalViewerApplyingLevel.ViewerLevel;
             _sensitivity = value; 
         }
         get { return _sensitivity; }
      }

      /// <summary>
      /// A boolean property that determines if the mouse movements circulation is enabled while scrolling the viewer 
      /// </summary>
      public bool CircularMouseMove
      {
         set 
         { 
            ActionApplyingLevel |= MedicalViewerApplyingLevel.ViewerLevel;
            _circularMouseMove = value; 
         }
         get { return _circularMouseMove; }
      }
      #endregion    
   }// End of class MedicalViewerCommonActions

} // namespace Leadtools.MedicalViewer
