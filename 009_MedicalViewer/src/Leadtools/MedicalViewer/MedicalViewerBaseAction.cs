using System;

namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// MedicalViewerBaseAction class
   /// </summary>
   public class MedicalViewerBaseAction
   {
      /// <summary>
      /// Action level of any class derived from MedicalViewerBaseAction
      /// </summary>
      internal MedicalViewerApplyingLevel ActionApplyingLevel;
   } // End of class MedicalViewerBaseAction

} // namespace Leadtools.MedicalViewer
