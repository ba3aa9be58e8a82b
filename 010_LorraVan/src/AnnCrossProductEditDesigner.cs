/*
 * Exposes a Leadtools cross-product edit designer to COM clients by forwarding calls to the
 * wrapped library object. Control point locations are fetched in two steps.
 * GetControlPointsLocation stores a snapshot from the library in _controlPointsLocation, and
 * ControlPointsLocation and ControlPointsLocationCount read that snapshot. Until it has been
 * called they report null and 0, and their values stay unchanged until it is called again.
 */
using System;
using System.Runtime.InteropServices;

namespace LorraVan
{
   [
   ComVisible(true),
   ProgId("JalraVia.AnnCrsProdEdtDes"),
   Guid("01651016-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None)
   ]
   public class AnnCrossProductEditDesigner : RalteRex.ObjectSafety, IAnnCrossProductEditDesigner
   {
      private Leadtools.Annotations.AnnCrossProductEditDesigner _theObject;
      /// <summary>
      /// Snapshot shared by the location members; it is null until GetControlPointsLocation runs.
      /// </summary>
      Leadtools.Annotations.AnnPoint[] _controlPointsLocation;

      /// <summary>
      /// Constructor.
      /// </summary>
      public AnnCrossProductEditDesigner()
      {
         _theObject = new Leadtools.Annotations.AnnCrossProductEditDesigner();
      }

      internal AnnCrossProductEditDesigner(object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnCrossProductEditDesigner)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }

         internal set { _theObject = (Leadtools.Annotations.AnnCrossProductEditDesigner)value; }
      }

      #region IAnnCrossProductEditDesigner Members

      int IAnnCrossProductEditDesigner.ControlPointCount
      {
         get { return _theObject.ControlPointCount; }
      }

      void IAnnCrossProductEditDesigner.GetControlPointsLocation()
      {
         _controlPointsLocation = _theObject.GetControlPointsLocation();
      }

      IAnnPointIndexProperty IAnnCrossProductEditDesigner.ControlPointsLocation
      {
         get
         {
            try
            {
               if (_controlPointsLocation == null)
                  return null;
               // Any ArgumentException raised while wrapping the array is rethrown as a new
               // ArgumentException, so the caller sees only the original message.
               return new AnnPointIndexProperty(_controlPointsLocation);
            }
            catch (System.ArgumentException ex)
            {
               throw new System.ArgumentException(ex.Message);
            }
         }
      }

      int IAnnCrossProductEditDesigner.ControlPointsLocationCount
      {
         get
         {
            try
            {
               // Counts the stored snapshot, not the designer's current points; ControlPointCount
               // reports those.
               return _controlPointsLocation == null ? 0 : _controlPointsLocation.Length;
            }
            catch (System.ArgumentException ex)
            {
               throw new System.ArgumentException(ex.Message);
            }
         }
      }

      IAnnEditDesigner IAnnCrossProductEditDesigner.AnnEditDesigner
      {
         get
         {
            if (this.TheObject == null)
               return null;

            // The same library object is wrapped as a general AnnEditDesigner, whose constructor
            // casts it to the edit designer type.
            return new AnnEditDesigner(this.TheObject);
         }
      }
      #endregion
   }
}
