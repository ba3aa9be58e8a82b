/*
 * Exposes a Leadtools.Annotations freehand hotspot annotation to COM clients by forwarding its
 * picture, object id, serialization and Clone to one wrapped library object. Polygon members are
 * reached through the AnnPolygonObject view, which wraps the same library instance. Pictures are
 * wrapped in new AnnPicture objects on read and unwrapped through TheObject on write.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using RalteRex;

namespace LorraVan
{
   [ProgId("JalraVia.AnnFrehndHtsptObj")]
   [Guid("0165103A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class AnnFreehandHotspotObject : ObjectSafety, IAnnFreehandHotspotObject
   {
      /// <summary>
      /// The library hotspot being forwarded to. It is null only if the internal constructor or
      /// setter was given null.
      /// </summary>
      private Leadtools.Annotations.AnnFreehandHotspotObject _theObject;

      #region Public Constructor

      public AnnFreehandHotspotObject()
      {
         _theObject = new Leadtools.Annotations.AnnFreehandHotspotObject();
      }

      internal AnnFreehandHotspotObject(object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnFreehandHotspotObject)theObject;
      }

      #endregion

      #region Internal properties

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Annotations.AnnFreehandHotspotObject)value;
         }
      }
      #endregion

      #region IAnnFreehandHotspotObject Members

      AnnPicture IAnnFreehandHotspotObject.Picture
      {
         get
         {
            // A null picture maps to null in both directions rather than to an empty wrapper.
            return (_theObject.Picture == null) ? null : new AnnPicture(_theObject.Picture);
         }
         set
         {
            _theObject.Picture = (value == null) ? null : (Leadtools.Annotations.AnnPicture)value.TheObject;
         }
      }

      int IAnnFreehandHotspotObject.Win32ObjectId
      {
         get
         {
            return ((Leadtools.Annotations.AnnObject)_theObject).Win32ObjectId;
         }
      }

      /// <summary>
      /// Delegates serialization to the library object through the AnnDrawable type, so this
      /// wrapper adds no fields of its own.
      /// </summary>
      void IAnnFreehandHotspotObject.GetObjectData(SerializationInfo info, StreamingContext context)
      {
         ((Leadtools.Annotations.AnnDrawable)_theObject).GetObjectData(info, context);
      }

      AnnFreehandHotspotObject IAnnFreehandHotspotObject.Clone()
      {
         // The library Clone returns object, so the internal constructor casts it back to the
         // hotspot type.
         return new AnnFreehandHotspotObject(((Leadtools.Annotations.AnnObject)_theObject).Clone());
      }

      #endregion

      IAnnPolygonObject IAnnFreehandHotspotObject.AnnPolygonObject
      {
         get
         {
            // Each read creates a new polygon wrapper over the same library object, or returns
            // null when nothing is wrapped.
            return TheObject == null ? null : new AnnPolygonObject(TheObject);
         }
      }

   }
}
