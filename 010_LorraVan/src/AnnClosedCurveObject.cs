/*
 * Exposes a Leadtools.Annotations closed-curve annotation to COM clients, forwarding Tension, the
 * object id and Clone to one wrapped library object. The AnnPolygonObject view passes that same
 * object to a polygon wrapper, so polygon members are reached through that second wrapper rather
 * than here.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace LorraVan
{
   [ProgId("JalraVia.AnnClosedCrvObj")]
   [Guid("01651035-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class AnnClosedCurveObject : ObjectSafety, IAnnClosedCurveObject
   {
      /// <summary>
      /// The library closed curve being forwarded to. It is null only if the internal constructor
      /// or setter was given null.
      /// </summary>
      private Leadtools.Annotations.AnnClosedCurveObject _theObject;

      #region Public Constructor

      public AnnClosedCurveObject()
      {
         _theObject = new Leadtools.Annotations.AnnClosedCurveObject();
      }

      internal AnnClosedCurveObject(object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnClosedCurveObject)theObject;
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
            _theObject = (Leadtools.Annotations.AnnClosedCurveObject)value;
         }
      }
      #endregion

      #region IAnnClosedCurveObject Members

      float IAnnClosedCurveObject.Tension
      {
         get
         {
            // Tension is forwarded as is, with no range check in this wrapper.
            return _theObject.Tension;
         }
         set
         {
            _theObject.Tension = value;
         }
      }

      int IAnnClosedCurveObject.Win32ObjectId
      {
         get
         {
            return (_theObject as Leadtools.Annotations.AnnObject).Win32ObjectId;
         }
      }

      AnnClosedCurveObject IAnnClosedCurveObject.Clone()
      {
         // The library Clone returns object. The internal constructor casts it back, so a result
         // of another type would throw InvalidCastException.
         return new AnnClosedCurveObject(((Leadtools.Annotations.AnnObject)_theObject).Clone());
      }

      #endregion

      IAnnPolygonObject IAnnClosedCurveObject.AnnPolygonObject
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
