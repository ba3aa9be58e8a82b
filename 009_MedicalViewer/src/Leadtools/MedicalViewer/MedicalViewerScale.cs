using System.Windows.Forms;

namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// MedicalViewerScale Class 
   /// </summary>
   public class MedicalViewerScale : MedicalViewerCommonActions
   {
      #region Private fields
      int _scale;
      #endregion

      #region Constructor

      /// <summary>
      /// Initializes a new MedicalViewerScale instance.
      /// </summary>
      /// <param name="scale">The scale (zoom) value to set the viewer to.</param>
      /// <param name="sensitivity">The sensitivity of the mouse movement while the viewer is in Scale mode.</param>
      /// <param name="circularMouseMove">true to indicate that the mouse movements are circular, false otherwise.</param>
      /// <param name="cursor">The cursor to use when the action is on.</param>
      public MedicalViewerScale(int scale, int sensitivity, bool circularMouseMove, Cursor cursor)
         : base(sensitivity, circularMouseMove, cursor)
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.Both;
         _scale    = scale;
      }

      /// <summary>
      /// Initializes a new MedicalViewerScale instance.
      /// </summary>
      /// <param name="scale">The scale (zoom) value to set the viewer to.</param>
      public MedicalViewerScale(int scale)
      {
         ActionApplyingLevel |= MedicalViewerApplyingLevel.CellLevel;
         _scale = scale;
      }

      /// <summary>
      /// Initializes a new MedicalViewerScale instance.
      /// </summary>

      public MedicalViewerScale()
      {
         _scale = 100;
      }

      #endregion

      #region Public Properties

      /// <summary>
      /// An integer that holds the Scale (zoom) value of the currently active sub-cell
      /// </summary>
      public int Scale
      {
         get { return _scale; }
         set 
         {
             // Each scale change adds CellLevel and keeps any ViewerLevel bit already set.
             ActionApplyingLevel |= MedicalViewerApplyingLevel.CellLevel;
             _scale = value; 
         }
      }

      #endregion
   }// End of class MedicalViewerScale

} // namespace Leadtools.MedicalViewer
