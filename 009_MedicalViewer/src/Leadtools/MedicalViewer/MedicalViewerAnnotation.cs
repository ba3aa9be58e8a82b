using System;
using System.Drawing;
using System.Windows.Forms;


namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// MedicalViewerAnnotation class
   /// </summary>
   public class MedicalViewerAnnotation :MedicalViewerBaseAction 
   {
       #region Private fields
       Color _annotationColor;
       MedicalViewerAnnotationFlags _flags;
       #endregion

       #region Constructor

      /// <summary>
      /// The default is an opaque yellow color with the Selected flag, at viewer level.
      /// </summary>
      public MedicalViewerAnnotation()
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.ViewerLevel;
         _annotationColor = Color.FromArgb(255,255,255,0);
         _flags = MedicalViewerAnnotationFlags.Selected;
      }
      #endregion

      #region Public properties

      /// <summary>
      /// A Color property that indicates the color of the current annotation action
      /// </summary>
      public Color AnnotationColor
      {
         get { return _annotationColor; }
         // Changing the color adds CellLevel on top of ViewerLevel, so the object becomes marked
         // for both levels.
         set 
         { 
            ActionApplyingLevel |= MedicalViewerApplyingLevel.CellLevel;
            _annotationColor = value; 
         }
      }

      /// <summary>
      /// A MedicalViewerAnnotationFlags property that indicates the annotation flags
      /// </summary>
      public MedicalViewerAnnotationFlags Flags
      {
         get { return _flags; }
         // Unlike the color, changing the flags leaves the applying level untouched.
         set { _flags = value; }
      }

      #endregion
   } // End of class MedicalViewerAnnotation

   /// <summary>
   /// MedicalViewerAnnotationRuler class
   /// </summary>
   public class MedicalViewerAnnotationRuler : MedicalViewerAnnotation
   {
      #region Private fields
      bool _simpleRuler;
      #endregion

      #region Constructor

      /// <summary>
      /// Assigns ViewerLevel again, after the base constructor has already done so. The color and
      /// flags keep the base defaults.
      /// </summary>
      public MedicalViewerAnnotationRuler(bool simpleRuler)
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.ViewerLevel;
         _simpleRuler = simpleRuler;  
      }


      /// <summary>
      /// _simpleRuler keeps its default value of false.
      /// </summary>
      public MedicalViewerAnnotationRuler()
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.ViewerLevel;
      }
      #endregion

      #region Public properties

      /// <summary>
      /// A boolean property that indicates whether the annotation shape is a ruler or just a line
      /// </summary>
      public bool SimpleRuler
      {
         set  { _simpleRuler = value; }
         get { return _simpleRuler; }
      }
      #endregion
   } // End of class MedicalViewerAnnotationRuler

   /// <summary>
   /// MedicalViewerAnnotationRectangle class
   /// </summary>
   public class MedicalViewerAnnotationRectangle : MedicalViewerAnnotation
   {
      #region Private fields
      bool _createFromCenter;
      #endregion

      #region Constructor

      public MedicalViewerAnnotationRectangle(bool createFromCenter)
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.ViewerLevel;
         _createFromCenter = createFromCenter;
      }

      /// <summary>
      /// _createFromCenter keeps its default value of false.
      /// </summary>
      public MedicalViewerAnnotationRectangle()
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.ViewerLevel;
      }

      #endregion

      #region Public Properties

      /// <summary>
      /// A boolean property that indicates if the rectangle is created from the center or not (using Alt or Ctrl Keys)
      /// </summary>
      public bool CreateFromCenter
      {
         set  { _createFromCenter = value; }
         get { return _createFromCenter; }
      }
      #endregion
   } // End of class MedicalViewerAnnotationRectangle

   /// <summary>
   /// MedicalViewerAnnotationEllipse class
   /// </summary>
   public class MedicalViewerAnnotationEllipse : MedicalViewerAnnotation
   {
      #region Private fields
      bool _createFromCenter;
      #endregion

      #region Constructor

      public MedicalViewerAnnotationEllipse(bool createFromCenter)
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.ViewerLevel;
         _createFromCenter = createFromCenter;
      }

      /// <summary>
      /// _createFromCenter keeps its default value of false.
      /// </summary>
      public MedicalViewerAnnotationEllipse()
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.ViewerLevel;
     }

      #endregion

      #region Public Properties

      /// <summary>
      /// A boolean property that indicates if the ellipse is created from the center or not (using Alt or Ctrl Keys)
      /// </summary>
      public bool CreateFromCenter
      {
         set  { _createFromCenter = value; }
         get { return _createFromCenter; }
      }
      #endregion
   }// End of class MedicalViewerAnnotationEllipse

   /// <summary>
   /// MedicalViewerAnnotationHilite class
   /// </summary>
   public class MedicalViewerAnnotationHilite : MedicalViewerAnnotation
   {
      #region Private fields
      bool _createFromCenter;
      #endregion

      #region Constructor

      public MedicalViewerAnnotationHilite(bool createFromCenter)
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.ViewerLevel;
         _createFromCenter = createFromCenter;
      }


      /// <summary>
      /// _createFromCenter keeps its default value of false.
      /// </summary>
      public MedicalViewerAnnotationHilite()
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.ViewerLevel;
      }

      #endregion

      #region Public Properties

      /// <summary>
      /// A boolean property that indicates if the hilite rectangle is created from the center or not (using Alt or Ctrl Keys)
      /// </summary>
      public bool CreateFromCenter
      {
         set  { _createFromCenter = value; }
         get { return _createFromCenter; }
      }
      #endregion
   }// End of class MedicalViewerAnnotationHilite

   /// <summary>
   /// MedicalViewerAnnotationText class
   /// </summary>
   public class MedicalViewerAnnotationText : MedicalViewerAnnotation
   {
      #region Private fields
      Color _textColor;
      #endregion

      #region Constructor

      public MedicalViewerAnnotationText(Color textColor)
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.ViewerLevel;
         _textColor = textColor;
      }

      /// <summary>
      /// _textColor keeps the default Color value, which is empty, until a color is assigned.
      /// </summary>
      public MedicalViewerAnnotationText()
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.ViewerLevel;
      }
      #endregion

      #region Public Properties

      /// <summary>
      /// A Color property that indicates the text color
      /// </summary>
      public Color TextColor
      {
         get { return _textColor; }
         set 
         { 
            // Changing the text color adds CellLevel, as the base color setter does.
            ActionApplyingLevel |= MedicalViewerApplyingLevel.CellLevel;
            _textColor = value; 
         }
      }
      #endregion
   }// End of class MedicalViewerAnnotationText

   /// <summary>
   /// MedicalViewerAnnotationArrow class
   /// </summary>
   public class MedicalViewerAnnotationArrow : MedicalViewerAnnotation
   { 
      #region Constructor

      public MedicalViewerAnnotationArrow()
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.ViewerLevel;
      }
      #endregion

   }// End of class MedicalViewerAnnotationArrow

   /// <summary>
   /// MedicalViewerAnnotationAngle class
   /// </summary>
   public class MedicalViewerAnnotationAngle : MedicalViewerAnnotation
   {
      #region Constructor
     
      public MedicalViewerAnnotationAngle()
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.ViewerLevel;
      }
      #endregion

   }// End of class MedicalViewerAnnotationAngle
} // namespace Leadtools.MedicalViewer
