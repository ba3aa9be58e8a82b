using System;

namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// MedicalViewerAnnotationAttributes Class 
   /// </summary>
   public class MedicalViewerAnnotationAttributes 
   {
       #region Private fields

       MedicalViewerActionType _type;

       #endregion

       #region Constructor

      /// <summary>
      /// This class doesn't derive from MedicalViewerBaseAction, so it carries no applying level.
      /// Its type stays None until SetType is called.
      /// </summary>
      public MedicalViewerAnnotationAttributes()
      {
          _type = MedicalViewerActionType.None;
      }
      #endregion     
      #region Internal methods

      /// <summary>
      /// Sets the type of the action
      /// </summary>
      /// <param name="type">The action type</param>
      internal void SetType(MedicalViewerActionType type)
      {
         _type = type;
      }

      #endregion

      #region Public properties

      /// <summary>
      /// A MedicalViewerActionType read-only property that holds the annotation action type
      /// </summary>
      public MedicalViewerActionType Type
      {
         get { return _type; }
      }

      #endregion
   }// End of class MedicalViewerAnnotationAttributes

} // namespace Leadtools.MedicalViewer
