/*
 * Exposes a polyline edit designer to COM. ShowControlPoints and ControlPointsGap pass straight
 * through to the wrapped Leadtools.Annotations.AnnPolylineEditDesigner. Control-point data is read
 * through the AnnEditDesigner base in two steps. GetControlPointsLocation stores the current array
 * in a private field, and ControlPointsLocation and ControlPointsLocationCount report that stored
 * copy. A caller must fetch before reading, and fetch again after points move or are added. Before
 * any fetch the property gives null and the count gives 0.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using RalteRex;
using InteropWinForms = SytaRio;

namespace LorraVan
{
   [Guid("0165101D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("JalraVia.AnnPolylineEdtDes")]
   public class AnnPolylineEditDesigner
      :ObjectSafety
      ,IAnnPolylineEditDesigner
   {
      private Leadtools.Annotations.AnnPolylineEditDesigner _theObject;
      public AnnPolylineEditDesigner()
      {
         _theObject = new Leadtools.Annotations.AnnPolylineEditDesigner();
      }
      internal AnnPolylineEditDesigner(
         object   theObject)
      {
         _theObject = (Leadtools.Annotations.AnnPolylineEditDesigner)theObject;
      }
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Annotations.AnnPolylineEditDesigner)value;
         }
      }

      #region IAnnPolylineEditDesigner Members

      /// <summary>
      /// Read and written directly on the library designer, with no caching here.
      /// </summary>
      bool IAnnPolylineEditDesigner.ShowControlPoints
      {
         get
         {
            return _theObject.ShowControlPoints;
         }
         set
         {
            _theObject.ShowControlPoints = value;
         }
      }

      /// <summary>
      /// Passed through unchanged; this wrapper applies no range check to the value.
      /// </summary>
      int IAnnPolylineEditDesigner.ControlPointsGap
      {
         get
         {
            return _theObject.ControlPointsGap;
         }
         set
         {
            _theObject.ControlPointsGap = value;
         }
      }

      /// <summary>
      /// Taken from the designer on every read, so it can differ from ControlPointsLocationCount
      /// until the locations are fetched again.
      /// </summary>
      int IAnnPolylineEditDesigner.ControlPointCount
      {
         get
         {
            return ((Leadtools.Annotations.AnnEditDesigner)_theObject).ControlPointCount;
         }
      }

      /// <summary>
      /// Replaces the stored snapshot; the two location members below only see what this call last
      /// stored.
      /// </summary>
      void IAnnPolylineEditDesigner.GetControlPointsLocation()
      {
         _controlPointsLocation = ((Leadtools.Annotations.AnnEditDesigner)_theObject).GetControlPointsLocation();
      }

      /// <summary>
      /// Wraps the stored array in a new AnnPointIndexProperty. An ArgumentException is rethrown as
      /// a new one with the message alone, dropping the original stack trace.
      /// </summary>
      IAnnPointIndexProperty IAnnPolylineEditDesigner.ControlPointsLocation
      {
         get
         {
            try
            {
               if (_controlPointsLocation == null)
               {
                  return null;
               }
               return new AnnPointIndexProperty(_controlPointsLocation);
            }
            catch (ArgumentException exp)
            {
               throw new ArgumentException(exp.Message);
            }
         }
      }
      /// <summary>
      /// Returns the length of the stored array. For a polyline fetched with four points this gives
      /// 4 until the next fetch, whatever has changed since.
      /// </summary>
      int IAnnPolylineEditDesigner.ControlPointsLocationCount
      {
         get
         {
            try
            {
               if (_controlPointsLocation == null)
                  return 0;

               return (_controlPointsLocation.Length);
            }
            catch (ArgumentException exp)
            {
               throw new ArgumentException(exp.Message);
            }
         }
      }

      /// <summary>
      /// The new AnnEditDesigner stores this same object; returns null only when no object is held.
      /// </summary>
      IAnnEditDesigner IAnnPolylineEditDesigner.AnnEditDesigner
      {
         get
         {
            if (this.TheObject == null) return null;
            return new AnnEditDesigner(this.TheObject);
         }
      }
      #endregion

      /// <summary>
      /// Snapshot from the last GetControlPointsLocation call; null before the first one.
      /// </summary>
      private Leadtools.Annotations.AnnPoint[] _controlPointsLocation;
      
   }
}
