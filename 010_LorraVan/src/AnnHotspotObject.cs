namespace LorraVan
{
   /// <summary>Represents a hotspot, an image object that can be linked to an action</summary>
   // AnnHotspotObject Class
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.Guid("0165103D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [System.Runtime.InteropServices.ProgId("JalraVia.AnnHotspotObj")]
   public class AnnHotspotObject : RalteRex.ObjectSafety, IAnnHotspotObject
   {
      /// <summary>
      /// Every member forwards to this hotspot object.
      /// </summary>
      private Leadtools.Annotations.AnnHotspotObject _theObject;
      /// <summary>Initialize a new instance of a <b>AnnHotspotObject</b> class</summary>
      // AnnHotspotObject Constructor
      public AnnHotspotObject()
      {
         _theObject = new Leadtools.Annotations.AnnHotspotObject();
      }
      /// <summary>Initialize a new instance of a <b>AnnHotspotObject</b> class</summary>
      /// <param name="theObject">Object to use as reference to the object</param>
      /// <remarks>Used internally</remarks>
      // AnnHotspotObject Constructor - Internal Use
      internal AnnHotspotObject(object theObject)
      {
         // Throws InvalidCastException unless a toolkit hotspot object is passed.
         _theObject = (Leadtools.Annotations.AnnHotspotObject)theObject;
      }
      /// <summary>Access internal object</summary>
      /// <remarks>Used internally</remarks>
      // AnnHotspotObject::TheObject - Internal Use
      public virtual object TheObject
      {
         get { return _theObject; }
         internal set { _theObject = (Leadtools.Annotations.AnnHotspotObject)value; }
      }
      #region IAnnImageObject Members

      AnnPicture IAnnHotspotObject.Picture
      {
         // AnnHotspotObject::Picture - Property
         get { return _theObject.Picture == null ? null : new AnnPicture(_theObject.Picture); }
         set { _theObject.Picture = value == null ? null : (Leadtools.Annotations.AnnPicture)value.TheObject; }
      }

      int IAnnHotspotObject.Win32ObjectId
      {
         // AnnHotspotObject::Win32ObjectId - Property
         get { return _theObject.Win32ObjectId; }
      }
      AnnPicture IAnnHotspotObject.DefaultPicture
      {
         // AnnHotspotObject::DefaultPicture - Property
         get { return Leadtools.Annotations.AnnHotspotObject.DefaultPicture == null ? null : new AnnPicture(Leadtools.Annotations.AnnHotspotObject.DefaultPicture); }
         // Setting this through any one wrapper changes the default picture for all hotspots in
         // the process. Null clears it.
         set { Leadtools.Annotations.AnnHotspotObject.DefaultPicture = value == null ? null : (Leadtools.Annotations.AnnPicture)value.TheObject; }
      }

      bool IAnnHotspotObject.UseOriginalPicture
      {
         // AnnHotspotObject::UseOriginalPicture - Property
         get { return Leadtools.Annotations.AnnHotspotObject.UseOriginalPicture; }
         // This is a static setting, so changing it affects every hotspot object.
         set { Leadtools.Annotations.AnnHotspotObject.UseOriginalPicture = value; }
      }
      void IAnnHotspotObject.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      {
         // AnnHotspotObject::GetObjectData - Method
         _theObject.GetObjectData(info, context);
      }
      #endregion

      #region IAnnObject Members

      AnnHotspotObject IAnnHotspotObject.Clone()
      {
         // AnnHotspotObject::Clone - Method
         return new AnnHotspotObject(_theObject.Clone());
      }
      #endregion

      #region IAnnImageObject Members

      IAnnImageObject IAnnHotspotObject.AnnImageObject
      {
         get
         {
            if (this.TheObject == null)
               return null;

            // Built on the same toolkit object, so changes through the image view affect this
            // hotspot.
            return new AnnImageObject(this.TheObject);
         }
      }
      #endregion
   }
}
