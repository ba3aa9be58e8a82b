namespace LorraVan
{
   /// <summary>A derived class of AnnRectangleObject, which is used by an AnnHiliteContainer to implement hiliting</summary>
   // AnnHiliteObject Class
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.Guid("0165103C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ProgId("JalraVia.AnnHiliteObj")]
   public class AnnHiliteObject : RalteRex.ObjectSafety, IAnnHiliteObject
   {
      /// <summary>
      /// Every member forwards to this hilite object; nothing is cached in the wrapper.
      /// </summary>
      private Leadtools.Annotations.AnnHiliteObject _theObject;
      /// <summary>Initialize a new instance of a <b>AnnHiliteObject</b> class</summary>
      // AnnHiliteObject Constructor
      public AnnHiliteObject()
      {
         _theObject = new Leadtools.Annotations.AnnHiliteObject();
      }
      /// <summary>Initialize a new instance of a <b>AnnHiliteObject</b> class</summary>
      /// <param name="theObject">Object to use as reference to the object</param>
      /// <remarks>Used internally</remarks>
      // AnnHiliteObject Constructor - Internal Use
      internal AnnHiliteObject(object theObject)
      {
         // Throws InvalidCastException unless a toolkit hilite object is passed.
         _theObject = (Leadtools.Annotations.AnnHiliteObject)theObject;
      }
      /// <summary>Access internal object</summary>
      /// <remarks>Used internally</remarks>
      // AnnHiliteObject::TheObject - Internal Use
      public virtual object TheObject
      {
         get { return _theObject; }
         internal set { _theObject = (Leadtools.Annotations.AnnHiliteObject)value; }
      }
      #region IAnnHiliteObject Members

      RalteRex.RasterColor IAnnHiliteObject.HiliteColor
      {
         // AnnHiliteObject::HiliteColor - Property
         get
         {
            // The toolkit color is converted through a raster color because the interop color type
            // is built from one.
            Leadtools.RasterColor color = new Leadtools.RasterColor(_theObject.HiliteColor);
            return new RalteRex.RasterColor(color);
         }
         set { _theObject.HiliteColor = value.ToColor(); }
      }

      int IAnnHiliteObject.Win32ObjectId
      {
         // AnnHiliteObject::Win32ObjectId - Property
         get { return _theObject.Win32ObjectId; }
      }
      /// <summary>
      /// Fills the caller's SerializationInfo with the toolkit object's own serialized data.
      /// </summary>
      void IAnnHiliteObject.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      {
         // AnnHiliteObject::GetObjectData - Method
         _theObject.GetObjectData(info, context);
      }
      #endregion

      #region IAnnObject Members

      /// <summary>
      /// Returns a new wrapper around a toolkit clone; it never shares the original object.
      /// </summary>
      AnnHiliteObject IAnnHiliteObject.Clone()
      {
         // AnnHiliteObject::Clone - Method
         return new AnnHiliteObject(_theObject.Clone());
      }
      #endregion

      #region IAnnRectangleObject Members

      IAnnRectangleObject IAnnHiliteObject.AnnRectangleObject
      {
         get
         {
            if (this.TheObject == null)
               return null;

            // The rectangle view wraps the same toolkit object, so edits through it change this
            // hilite.
            return new AnnRectangleObject(this.TheObject);
         }
      }
      #endregion
   }
}
