/*
 * Exposes a Leadtools.Annotations ellipse annotation to COM clients. It forwards the object id and
 * Clone to one wrapped library object. Rectangle members are reached through the
 * AnnRectangleObject view, which wraps the same instance.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace LorraVan
{
   [ProgId("JalraVia.AnnElipseObj")]
   [Guid("01651038-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class AnnEllipseObject : ObjectSafety, IAnnEllipseObject
   {
      /// <summary>
      /// The library ellipse being forwarded to. It is null only if the internal constructor or
      /// setter was given null.
      /// </summary>
      private Leadtools.Annotations.AnnEllipseObject _theObject;

      #region Public Constructor

      public AnnEllipseObject()
      {
         _theObject = new Leadtools.Annotations.AnnEllipseObject();
      }

      internal AnnEllipseObject(object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnEllipseObject)theObject;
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
            _theObject = (Leadtools.Annotations.AnnEllipseObject)value;
         }
      }
      #endregion

      #region IAnnEllipseObject Members

      int IAnnEllipseObject.Win32ObjectId
      {
         get
         {
            return (_theObject as Leadtools.Annotations.AnnObject).Win32ObjectId;
         }
      }

      AnnEllipseObject IAnnEllipseObject.Clone()
      {
         // The library Clone returns object, so the internal constructor casts it back to the
         // ellipse type.
         return new AnnEllipseObject(((Leadtools.Annotations.AnnObject)_theObject).Clone());
      }

      #endregion

      IAnnRectangleObject IAnnEllipseObject.AnnRectangleObject
      {
         get
         {
            // Each read creates a new rectangle wrapper over the same library object, or returns
            // null when nothing is wrapped.
            return TheObject == null ? null : new AnnRectangleObject(TheObject);
         }
      }

   }
}
