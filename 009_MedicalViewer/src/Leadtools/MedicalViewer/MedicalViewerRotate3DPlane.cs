using System.Windows.Forms;
using Leadtools.Medical3D;

namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// MedicalViewerRotate3DPlane Class 
   /// </summary>
   public class MedicalViewerRotate3DPlane : MedicalViewerCommonActions
   {
      #region Private fields
      Medical3DAxis _axis;
      Medical3DSpace _space;
      #endregion

      #region Constructor

      /// <summary>
      /// Initializes a new MedicalViewerRotate3DPlane instance.
      /// </summary>
      public MedicalViewerRotate3DPlane()
      {
         _axis = Medical3DAxis.Y;
         _space = Medical3DSpace.Voxel;
      }

      /// <summary>
      /// Initializes a new MedicalViewerRotate3DPlane instance.
      /// </summary>
      /// <param name="axis">The rotation axis as part of the rotation action.</param>
      /// <param name="space">The rotation space as part of the rotation action.</param>
      /// <param name="sensitivity">The sensitivity of the mouse movement while the viewer is in Rotation mode.</param>
      /// <param name="circularMouseMove">true to indicate that the mouse movements are circular, false otherwise.</param>
      /// <param name="cursor">The cursor to use when the action is on.</param>
      public MedicalViewerRotate3DPlane(Medical3DAxis axis, Medical3DSpace space, int sensitivity, bool circularMouseMove, Cursor cursor)
         : base(sensitivity, circularMouseMove, cursor)
      {
         // Assigns ViewerLevel only, not Both, because rotation has no per-cell value here.
         ActionApplyingLevel = MedicalViewerApplyingLevel.ViewerLevel;
         _axis = axis;
         _space = space;
      }

      #endregion

      #region Public Properties

      /// <summary>
      /// A Medical3DAxis property that determines the rotation axis as part of the rotation action
      /// </summary>
      public Medical3DAxis Axis
      {
         // Axis and Space are read-write, so the stored values can be read back through these
         // properties.
         get { return _axis; }
         set { _axis = value; }
      }

      /// <summary>
      /// A Medical3DSpace property that determines the rotation space as part of the rotation action
      /// </summary>
      public Medical3DSpace Space
      {
         get { return _space; }
         set { _space = value; }
      }
      #endregion   
   }// End of class MedicalViewerRotate3DPlane

} // namespace Leadtools.MedicalViewer
