namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// MedicalViewerRegion class
   /// </summary>
   public class MedicalViewerRegion : MedicalViewerBaseAction
   {
      #region private fields  

      bool _createFromCenter;  
      RasterRegionCombineMode _operation;
   
      #endregion

      #region Constructor

      /// <summary>
      /// Builds a region action that applies at viewer level. The combine mode is stored as given,
      /// and a later Operation set replaces it.
      /// </summary>
      public MedicalViewerRegion(bool createFromCenter, RasterRegionCombineMode combineMode)
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.ViewerLevel;

          _createFromCenter = createFromCenter;
          _operation = combineMode;
      }

      /// <summary>
      /// The defaults are drawing from the mouse-down point and the Set combine mode, at viewer
      /// level.
      /// </summary>
      public MedicalViewerRegion()
      {
          ActionApplyingLevel = MedicalViewerApplyingLevel.ViewerLevel;

          _createFromCenter = false;
          _operation = RasterRegionCombineMode.Set;
      }
      #endregion

      #region public properties

      /// <summary>
      /// A boolean property that determines whether the shape is created from mouse down point or from the center 
      /// </summary>
      public bool CreateFromCenter
      {
         set { _createFromCenter = value; }
         get { return _createFromCenter; }
      }
     
      
      /// <summary>
      /// This property is write-only, so the stored combine mode can't be read back through it.
      /// </summary>
      public RasterRegionCombineMode Operation
      {
          set { _operation = value; }
      }
    
      #endregion    
   }// End of class MedicalViewerRegion

} // namespace Leadtools.MedicalViewer
