/*
 * Wraps a Leadtools line annotation for COM. Endpoints go in and out as AnnPoint wrappers, and the
 * remaining members forward to one inner Leadtools.Annotations.AnnLineObject.
 */
namespace LorraVan
{
   /// <summary>Creates a Line object</summary>
   // AnnLineObject Class
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.Guid("0165103F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ProgId("JalraVia.AnnLineObj")]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   public class AnnLineObject : RalteRex.ObjectSafety, IAnnLineObject
   {
      /// <summary>
      /// The only state; every member reads or writes this library object.
      /// </summary>
      private Leadtools.Annotations.AnnLineObject _theObject;
      /// <summary>Initialize a new instance of a <b>AnnLineObject</b> class</summary>
      // AnnLineObject Constructor
      public AnnLineObject()
      {
         _theObject = new Leadtools.Annotations.AnnLineObject();
      }
      /// <summary>Initialize a new instance of a <b>AnnLineObject</b> class</summary>
      /// <param name="theObject">Object to use as reference to the object</param>
      /// <remarks>Used internally</remarks>
      // AnnLineObject Constructor - Internal Use
      internal AnnLineObject(object theObject)
      {
         // Throws InvalidCastException for any other type; null is stored as is.
         _theObject = (Leadtools.Annotations.AnnLineObject)theObject;
      }
      /// <summary>Access internal object</summary>
      /// <remarks>Used internally</remarks>
      // AnnLineObject::TheObject - Internal Use
      public virtual object TheObject
      {
         get { return _theObject; }
         internal set { _theObject = (Leadtools.Annotations.AnnLineObject)value; }
      }
      #region IAnnLineObject Members

      /// <summary>
      /// Each read builds a new AnnPoint; a null value on set throws NullReferenceException before
      /// any change.
      /// </summary>
      AnnPoint IAnnLineObject.StartPoint
      {
         // AnnLineObject::StartPoint - Property
         get { return new AnnPoint(_theObject.StartPoint); }
         set { _theObject.StartPoint = (Leadtools.Annotations.AnnPoint)value.TheObject; }
      }

      AnnPoint IAnnLineObject.EndPoint
      {
         // AnnLineObject::EndPoint - Property
         get { return new AnnPoint(_theObject.EndPoint); }
         set { _theObject.EndPoint = (Leadtools.Annotations.AnnPoint)value.TheObject; }
      }

      int IAnnLineObject.Win32ObjectId
      {
         // AnnLineObject::Win32ObjectId - Property
         get { return _theObject.Win32ObjectId; }
      }
      #endregion

      #region IAnnLineObject Members

      /// <summary>
      /// Wraps the library clone through the internal constructor, so the result is a separate line
      /// object.
      /// </summary>
      AnnLineObject IAnnLineObject.Clone()
      {
         // AnnLineObject::Clone - Method
         return new AnnLineObject(_theObject.Clone());
      }
      #endregion

      #region IAnnObject Members

      /// <summary>
      /// These four calls forward straight to the library object, with no checks here.
      /// </summary>
      void IAnnLineObject.ResetRotatePoints()
      {
         _theObject.ResetRotatePoints();
      }

      void IAnnLineObject.SaveOriginalLocation()
      {
         _theObject.SaveOriginalLocation();
      }

      void IAnnLineObject.RestoreOriginalLocation()
      {
         _theObject.RestoreOriginalLocation();
      }

      float IAnnLineObject.CalculateRotateAngle()
      {
         return _theObject.CalculateRotateAngle();
      }
      #endregion

      #region IAnnLineObject Members

      /// <summary>
      /// Returns null only when the stored object is null; otherwise it is a base-object view over
      /// the same line.
      /// </summary>
      IAnnObject IAnnLineObject.AnnObject
      {
         get
         {
            if (this.TheObject == null)
               return null;

            return new AnnObject(this.TheObject);
         }
      }
      #endregion
   }
}
