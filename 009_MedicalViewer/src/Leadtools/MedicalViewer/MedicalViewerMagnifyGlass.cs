using System.Drawing;

namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// MedicalViewerMagnifyGlass Class 
   /// </summary>
   public class MedicalViewerMagnifyGlass : MedicalViewerBaseAction
   {
      #region Private fields
      int _width;
      int _height;
      int _zoom;
      Color _penColor;
      bool _elliptical;
      int _borderSize;
      bool _3d;
      MedicalViewerCrosshairStyle _crosshair;
      #endregion

      #region Constructor

      /// <summary>
      /// All values are stored unchecked, and the level gains the ViewerLevel bit. Zoom is a
      /// percentage, so 200 shows the area under the mouse at twice its size.
      /// </summary>
      public MedicalViewerMagnifyGlass(int width, int height, int zoom, Color penColor, bool elliptical, int borderSize, bool border3d, MedicalViewerCrosshairStyle crosshair)
      {
         this.ActionApplyingLevel |= MedicalViewerApplyingLevel.ViewerLevel;
         _width = width;
         _height = height;
         _zoom = zoom;
         _penColor = penColor;
         _elliptical = elliptical;
         _borderSize = borderSize;
         _3d = border3d;
         _crosshair = crosshair;
      }

      /// <summary>
      /// The defaults are a 200 x 200 rectangular glass at 200 percent zoom, with a 1-pixel opaque
      /// black flat border and a fine crosshair.
      /// </summary>
      public MedicalViewerMagnifyGlass()
      {
         this.ActionApplyingLevel |= MedicalViewerApplyingLevel.ViewerLevel;
         // Zoom 200 over a 200-pixel glass covers a 100 x 100 pixel source area, which is drawn at
         // double size.
         _width = 200;
         _height = 200;
         _zoom = 200;
         _penColor = Color.FromArgb(255, 0, 0, 0);
         _elliptical = false;
         _borderSize = 1;
         _3d = false;
         _crosshair = MedicalViewerCrosshairStyle.Fine;
      }

      #endregion

      #region Public Properties

      /// <summary>
      /// An integer property that determines the width of the zooming rectangle
      /// </summary>
      public int Width
      {
         get { return _width; }
         set { _width = value; }
      }

      /// <summary>
      /// An integer property that determines the height of the zooming rectangle
      /// </summary>
      public int Height
      {
         get { return _height; }
         set { _height = value; }
      }

      /// <summary>
      /// An integer property that determines the Around the mouse zoom factor (in percent)  
      /// </summary>
      public int Zoom
      {
         get { return _zoom; }
         set { _zoom = value; }
      }

      /// <summary>
      /// A Color property that determines the border color of the zooming rectangle
      /// </summary>
      public Color PenColor
      {
         get { return _penColor; }
         set { _penColor = value; }
      }
     
      /// <summary>
      /// A boolean property that determines whether the shape is shaped as rectangle (false) or Ellipse (true) 
      /// </summary>
      public bool Elliptical
      {
         // false gives a rectangle and true gives an ellipse.
         set  { _elliptical = value; }
         get { return _elliptical; }
      }     
      
      /// <summary>
      /// An integer property that determines the border size of the zooming shape
      /// </summary>
      public int BorderSize
      {
         get { return _borderSize; }
         set { _borderSize = value; }
      }
      
      /// <summary>
      /// A boolean property that determines whether the shape's border is 3D or not
      /// </summary>
      public bool Border3D
      {
         set   { _3d = value; }
         get { return _3d; }
      }
      
      /// <summary>
      /// A MedicalViewerCrosshairStyle property that determines the mode of the cross-hair used while zooming
      /// </summary>
      public MedicalViewerCrosshairStyle Crosshair
      {
         get { return _crosshair; }
         set { _crosshair = value; }
      }

      #endregion
   }// End of class MedicalViewerMagnifyGlass

} // namespace Leadtools.MedicalViewer
