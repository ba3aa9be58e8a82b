/*
 * Exposes a Leadtools.Annotations curve annotation to COM clients, forwarding Tension, the object
 * id and Clone to one wrapped library object. The AnnPolygonObject view hands that same object to
 * a polygon wrapper, so polygon members are reached through that second wrapper.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace LorraVan
{
   [ProgId("JalraVia.AnnCrvObj")]
   [Guid("01651037-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class AnnCurveObject : ObjectSafety, IAnnCurveObject
   {
      /// <summary>
      /// The library curve being forwarded to. It is null only if the internal constructor or
      /// setter was given null.
      /// </summary>
      private Leadtools.Annotations.AnnCurveObject _theObject;

      #region Public Constructor

      public AnnCurveObject()
      {
         _theObject = new Leadtools.Annotations.AnnCurveObject();
      }

      /// <summary>
      /// A non-curve object throws InvalidCastException here, which is also how Clone's object
      /// result is checked.
      /// </summary>
      internal AnnCurveObject(object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnCurveObject)theObject;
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
            _theObject = (Leadtools.Annotations.AnnCurveObject)value;
         }
      }
      #endregion
      #region IAnnCurveObject Members

      float IAnnCurveObject.Tension
      {
         get
         {
            return _theObject.Tension;
         }
         set
         {
            _theObject.Tension = value;
         }
      }

      int IAnnCurveObject.Win32ObjectId
      {
         get
         {
            return (_theObject as Leadtools.Annotations.AnnObject).Win32ObjectId;
         }
      }

      AnnCurveObject IAnnCurveObject.Clone()
      {
         return new AnnCurveObject(((Leadtools.Annotations.AnnObject)_theObject).Clone());
      }

      #endregion

      IAnnPolygonObject IAnnCurveObject.AnnPolygonObject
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
