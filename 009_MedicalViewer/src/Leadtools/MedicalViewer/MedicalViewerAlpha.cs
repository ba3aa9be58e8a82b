using System.Drawing;
using System.Windows.Forms;

namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// MedicalViewerAlpha Class 
   /// </summary>
   public class MedicalViewerAlpha : MedicalViewerCommonActions
   {
      #region Private fields
      int _alpha;
      #endregion

      #region Constructor

      /// <summary>
      /// Initializes a new MedicalViewerAlpha instance.
      /// </summary>
      /// <param name="alpha">The alpha value to set the viewer to.</param>
      /// <param name="sensitivity">The sensitivity of the mouse movement while the viewer is in Alpha mode.</param>
      /// <param name="circularMouseMove">true to indicate that the mouse movements are circular, false otherwise.</param>
      /// <param name="cursor">The cursor to use when the action is on.</param>
      public MedicalViewerAlpha(int alpha, int sensitivity, bool circularMouseMove, Cursor cursor)
         : base(sensitivity, circularMouseMove, cursor)
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.Both;
         _alpha = alpha;
      }


      /// <summary>
      /// Initializes a new MedicalViewerAlpha instance.
      /// </summary>
      /// <param name="alpha">The alpha value to set the viewer to.</param>
      public MedicalViewerAlpha(int alpha)
      {
         ActionApplyingLevel |= MedicalViewerApplyingLevel.CellLevel;
         _alpha = alpha;
      }

      /// <summary>
      /// Initializes a new MedicalViewerAlpha instance.
      /// </summary>

      public MedicalViewerAlpha()
      {
         _alpha = 0;
      }

      #endregion

      #region Public Properties

      /// <summary>
      /// An integer property that determines the Bitmap transparency value (if exists)
      /// </summary>
      public int Alpha
      {
         get { return _alpha; }
         set 
         {
            // Each alpha change adds CellLevel and keeps any existing bits.
            ActionApplyingLevel |= MedicalViewerApplyingLevel.CellLevel;
            _alpha = value; 
         }
      }

      #endregion
   }// End of class MedicalViewerAlpha

} // namespace Leadtools.MedicalViewer
