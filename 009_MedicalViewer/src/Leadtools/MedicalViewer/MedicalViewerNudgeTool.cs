using System.Drawing;

namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// MedicalViewerNudgeTool Class 
   /// </summary>
   public class MedicalViewerNudgeTool : MedicalViewerBaseAction
   {
      #region Private fields

      int _width;
      int _height;
      MedicalViewerNudgeToolShape _shape;

      #endregion

      #region Constructor

      /// <summary>
      /// Width and height are stored unchecked. Zero or negative sizes reach whatever consumes this
      /// tool.
      /// </summary>
      public MedicalViewerNudgeTool(int width, int height, MedicalViewerNudgeToolShape shape)
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.ViewerLevel;

          _width = width;
          _height = height;
          _shape = shape;
      }
      /// <summary>
      /// The defaults are a 10 x 10 rectangle, at viewer level.
      /// </summary>
      public MedicalViewerNudgeTool()
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.ViewerLevel;

          _width = 10;
          _height = 10;
          _shape = MedicalViewerNudgeToolShape.Rectangle;
      }
      #endregion

      #region Public Properties

      /// <summary>
      /// An integer property that indicate the region width
      /// </summary>
      public int Width
      {
         get { return _width; }
         set { _width = value; }
      }

      /// <summary>
      /// An integer property that indicate the region height
      /// </summary>
      public int Height
      {
         get { return _height; }
         set { _height = value; }
      }

      /// <summary>
      /// A MedicalViewerNudgeToolShape property that indicates the nudge tool shape 
      /// </summary>
      public MedicalViewerNudgeToolShape Shape
      {
         get { return _shape; }
         set { _shape = value; }
      }

      #endregion
   }// End of class MedicalViewerNudgeTool

} // namespace Leadtools.MedicalViewer
