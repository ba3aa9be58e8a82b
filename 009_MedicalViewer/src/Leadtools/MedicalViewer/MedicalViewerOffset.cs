using System.Windows.Forms;

namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// MedicalViewerOffset Class 
   /// </summary>
   public class MedicalViewerOffset : MedicalViewerCommonActions
   {
      #region Private fields
      int _x;
      int _y;
      #endregion

      #region Constructor

      /// <summary>
      /// Initializes a new MedicalViewerOffset instance.
      /// </summary>
      /// <param name="x">The offset value in the X-axis to set the viewer to.</param>
      /// <param name="y">The offset value in the Y-axis to set the viewer to.</param>
      /// <param name="sensitivity">The sensitivity of the mouse movement while the viewer is in Offset (pan) mode.</param>
      /// <param name="circularMouseMove">true to indicate that the mouse movements are circular, false otherwise.</param>
      /// <param name="cursor">The cursor to use when the action is on.</param>
      public MedicalViewerOffset(int x, int y,  int sensitivity, bool circularMouseMove, Cursor cursor)
         : base(sensitivity, circularMouseMove, cursor)
      {
         ActionApplyingLevel = MedicalViewerApplyingLevel.Both;
         _x = x;
         _y = y;
      }

      /// <summary>
      /// Initializes a new MedicalViewerOffset instance.
      /// </summary>
      /// <param name="x">The offset (pan) value in the X-axis to set the viewer to.</param>
      /// <param name="y">The offset (pan) value in the Y-axis to set the viewer to.</param>
      public MedicalViewerOffset(int x, int y)
      {
         ActionApplyingLevel |= MedicalViewerApplyingLevel.CellLevel;
         _x = x;
         _y = y;
      }

      /// <summary>
      /// Initializes a new MedicalViewerOffset instance.
      /// </summary>
      public MedicalViewerOffset()
      {
         _x = 0;
         _y = 0;
      }
      #endregion

      #region Public Properties

      /// <summary>
      /// An integer property that determines the offset value in the X-axis
      /// </summary>
      public int X
      {
         get { return _x; }
         set 
         {
            // Changing X or Y adds CellLevel and keeps any ViewerLevel bit already set.
            ActionApplyingLevel |= MedicalViewerApplyingLevel.CellLevel;
            _x = value; 
         }
      }

      /// <summary>
      /// An integer property that determines the offset value in the Y-axis 
      /// </summary>
      public int Y
      {
         get { return _y; }
         set 
         {
            ActionApplyingLevel |= MedicalViewerApplyingLevel.CellLevel;
            _y = value; 
         }
      }

      #endregion
   }// End of class MedicalViewerOffset

} // namespace Leadtools.MedicalViewer
