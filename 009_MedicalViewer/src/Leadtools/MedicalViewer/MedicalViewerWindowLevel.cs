using System.Drawing;
using System.Windows.Forms;

namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// MedicalViewerWindowLevel class
   /// </summary>
    public class MedicalViewerWindowLevel : MedicalViewerCommonActions
   {
       #region Private fields
       Color _startColor;
       Color _endColor;
       int _width;
       int _center;
       bool _relativeSensitivity;
       MedicalViewerLookupTableType _lookupTableType;
       #endregion

       #region Constructor

       /// <summary>
       /// Initializes a new MedicalViewerWindowLevel instance.
       /// </summary>
       public MedicalViewerWindowLevel()
       {
           _startColor = Color.FromArgb(255, 0, 0, 0);
           _endColor = Color.FromArgb(255, 255, 255, 255);
           _width = 1;
           _center = 0;
           _lookupTableType = MedicalViewerLookupTableType.Linear;
           _relativeSensitivity = false;
       }

       /// <summary>
       /// Initializes a new MedicalViewerWindowLevel instance.
       /// </summary>
       /// <param name="startColor">The Bitmap color that corresponds to the minimum pixel value.</param> 
       /// <param name="endColor">The end color that corresponds to the maximum pixel value.</param> 
       /// <param name="width">The new viewer width.</param> 
       /// <param name="center">The new viewer center.</param>        
       /// <param name="lookupTableType">The MedicalViewerLookupTableType to look up the gray level change across the width. </param> 
       public MedicalViewerWindowLevel(Color startColor, Color endColor, int width, int center, MedicalViewerLookupTableType lookupTableType)
       {
           ActionApplyingLevel = MedicalViewerApplyingLevel.CellLevel;
           _startColor = startColor;
           _endColor = endColor;
           _width = width;
           _center = center;
           _lookupTableType = lookupTableType;
           _relativeSensitivity = false;
       }
        
       /// <summary>
       /// Initializes a new MedicalViewerWindowLevel instance.
       /// </summary>
       /// <param name="startColor">The Bitmap color that corresponds to the minimum pixel value.</param>
       /// <param name="endColor">The end color that corresponds to the maximum pixel value.</param>
       /// <param name="width">The new viewer width.</param> 
       /// <param name="center">The new viewer center.</param>   
       /// <param name="lookupTableType">The MedicalViewerLookupTableType to look up the gray level change across the width. </param> 
       /// <param name="sensitivity">The sensitivity of the mouse movement while the viewer is in Windowing mode.</param>
       /// <param name="circularMouseMove">true to indicate that the mouse movements are circular, false otherwise.</param>
       /// <param name="cursor">The cursor to use when the action is on.</param>
       public MedicalViewerWindowLevel(Color startColor, Color endColor, int width, int center, MedicalViewerLookupTableType lookupTableType, int sensitivity, bool circularMouseMove, Cursor cursor)
           : base(sensitivity, circularMouseMove, cursor)
       {
           ActionApplyingLevel = MedicalViewerApplyingLevel.Both;
           _startColor = startColor;
           _endColor = endColor;
           _width = width;
           _center = center;
           _lookupTableType = lookupTableType;
           // Relative sensitivity always starts off in every constructor. Only the setter can turn
           // it on.
           _relativeSensitivity = false;
       }
       
       #endregion

      #region Public Properties

      /// <summary>
      /// A Color that indicates the start color for viewer windowing
      /// </summary>
      public Color StartColor
      {
         get { return _startColor; }
         set 
         { 
            // Each windowing value change adds CellLevel and keeps any ViewerLevel bit already
            // set.
            ActionApplyingLevel |= MedicalViewerApplyingLevel.CellLevel;
            _startColor = value; 
         }
      }

      /// <summary>
      /// A Color that indicates the end color for viewer windowing
      /// </summary>
      public Color EndColor
      {
         get { return _endColor; }
         set 
         { 
            ActionApplyingLevel |= MedicalViewerApplyingLevel.CellLevel;
            _endColor = value; 
         }
      }

      /// <summary>
      /// An integer that indicates the viewer windowing width
      /// </summary>
      public int Width
      {
         get { return _width; }
         set 
         { 
            ActionApplyingLevel |= MedicalViewerApplyingLevel.CellLevel;
            _width = value; 
         }
      }

      /// <summary>
      /// An integer that indicates the viewer windowing center
      /// </summary>
      public int Center
      {
         get { return _center; }
         set 
         { 
            ActionApplyingLevel |= MedicalViewerApplyingLevel.CellLevel;
            _center = value; 
         }
      }

      /// <summary>
      /// A MedicalViewerLookupTableType property that chooses the look up table type (linear, logarithmic,...)
      /// </summary>
      public MedicalViewerLookupTableType LookupTableType
      {
         get { return _lookupTableType; }
         set 
         { 
            ActionApplyingLevel |= MedicalViewerApplyingLevel.CellLevel;
            _lookupTableType = value; 
         }
      }
     
      /// <summary>
      /// A boolean property that determines whether the relative windowing is enabled or not
      /// </summary>
      public bool RelativeSensitivity
      {
         set   
         { 
            // Unlike the other setters here, this one adds ViewerLevel, because relative
            // sensitivity is treated as a viewer-wide mouse setting.
            ActionApplyingLevel |= MedicalViewerApplyingLevel.ViewerLevel;
            _relativeSensitivity = value; 
         }
         get { return _relativeSensitivity; }
      }

      #endregion
   }// End of class MedicalViewerWindowLevel

} // namespace Leadtools.MedicalViewer
