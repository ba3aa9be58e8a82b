namespace LorraVan
{
   /// <summary>Represents an image within an annotation object such as a rectangle</summary>
   // AnnImageObject Class
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.Guid("0165103E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ProgId("JalraVia.AnnImgObj")]
   public class AnnImageObject : RalteRex.ObjectSafety, IAnnImageObject
   {
      /// <summary>
      /// Every member forwards to this toolkit image object.
      /// </summary>
      private Leadtools.Annotations.AnnImageObject _theObject;
      /// <summary>Initialize a new instance of a <b>AnnImageObject</b> class</summary>
      // AnnImageObject Constructor
      public AnnImageObject()
      {
         _theObject = new Leadtools.Annotations.AnnImageObject();
      }
      /// <summary>Initialize a new instance of a <b>AnnImageObject</b> class</summary>
      /// <param name="theObject">Object to use as reference to the object</param>
      /// <remarks>Used internally</remarks>
      // AnnImageObject Constructor - Internal Use
      internal AnnImageObject(object theObject)
      {
         // Throws InvalidCastException unless a toolkit image object is passed.
         _theObject = (Leadtools.Annotations.AnnImageObject)theObject;
      }
      /// <summary>Access internal object</summary>
      /// <remarks>Used internally</remarks>
      // AnnImageObject::TheObject - Internal Use
      public virtual object TheObject
      {
         get { return _theObject; }
         internal set { _theObject = (Leadtools.Annotations.AnnImageObject)value; }
      }
      #region IAnnImageObject Members

      AnnPicture IAnnImageObject.Picture
      {
         // AnnImageObject::Picture - Property
         get { return _theObject.Picture == null ? null : new AnnPicture(_theObject.Picture); }
         // Null clears the picture. A non-null picture is unwrapped, so the toolkit object is
         // shared with the caller's wrapper.
         set { _theObject.Picture = value == null ? null : (Leadtools.Annotations.AnnPicture)value.TheObject; }
      }
      #endregion

      #region IAnnObject Members

      AnnImageObject IAnnImageObject.Clone()
      {
         // AnnImageObject::Clone - Method
         return new AnnImageObject(_theObject.Clone());
      }
      #endregion

      #region IAnnImageObject Members

      IAnnRectangleObject IAnnImageObject.AnnRectangleObject
      {
         get
         {
            if (this.TheObject == null)
               return null;

            // The rectangle view wraps this same object, so there is no copy.
            return new AnnRectangleObject(this.TheObject);
         }
      }
      #endregion
   }
}
