/*
 * Exposes a Leadtools group edit designer to COM clients by forwarding calls to the wrapped
 * library object. ProportionalScaling and ControlPointCount pass straight through. Control point
 * locations follow a two-step pattern: GetControlPointsLocation caches the library's array in
 * _controlPointsLocation, and ControlPointsLocation and ControlPointsLocationCount read only that
 * cache, giving null and 0 before the first call.
 */
using System;
using System.Runtime.InteropServices;

namespace LorraVan
{
   [
   ComVisible(true),
   ProgId("JalraVia.AnnGroupEdtDes"),
   Guid("01651019-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None)
   ]
   public class AnnGroupEditDesigner : RalteRex.ObjectSafety, IAnnGroupEditDesigner
   {
      private Leadtools.Annotations.AnnGroupEditDesigner _theObject;
      /// <summary>
      /// The cached array is not refreshed when the designer changes. It is refreshed only when
      /// GetControlPointsLocation is called.
      /// </summary>
      private Leadtools.Annotations.AnnPoint[] _controlPointsLocation;

      public AnnGroupEditDesigner()
      {
         _theObject = new Leadtools.Annotations.AnnGroupEditDesigner();
      }

      internal AnnGroupEditDesigner(object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnGroupEditDesigner)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }

         internal set { _theObject = (Leadtools.Annotations.AnnGroupEditDesigner)value; }
      }

      #region IAnnGroupEditDesigner Members

      bool IAnnGroupEditDesigner.ProportionalScaling
      {
         get { return _theObject.ProportionalScaling; }
         set { _theObject.ProportionalScaling = value; }
      }

      int IAnnGroupEditDesigner.ControlPointCount
      {
         get { return _theObject.ControlPointCount; }
      }

      void IAnnGroupEditDesigner.GetControlPointsLocation()
      {
         _controlPointsLocation = _theObject.GetControlPointsLocation();
      }

      IAnnPointIndexProperty IAnnGroupEditDesigner.ControlPointsLocation
      {
         get
         {
            try
            {
               if (_controlPointsLocation == null)
                  return null;
               // Wraps the cached array. An ArgumentException raised on the way is rethrown as a
               // new one carrying only its message.
               return new AnnPointIndexProperty(_controlPointsLocation);
            }
            catch (System.ArgumentException ex)
            {
               throw new System.ArgumentException(ex.Message);
            }
         }
      }

      int IAnnGroupEditDesigner.ControlPointsLocationCount
      {
         get
         {
            try
            {
               // Counts the cached array, not the library's current control points;
               // ControlPointCount reports those.
               return _controlPointsLocation == null ? 0 : _controlPointsLocation.Length;
            }
            catch (System.ArgumentException ex)
            {
               throw new System.ArgumentException(ex.Message);
            }
         }
      }

      IAnnEditDesigner IAnnGroupEditDesigner.AnnEditDesigner
      {
         get
         {
            if (this.TheObject == null)
               return null;

            // The same library object is wrapped as an AnnEditDesigner, whose constructor casts it
            // to the edit designer type.
            return new AnnEditDesigner(this.TheObject);
         }
      }

      #endregion
   }
}
