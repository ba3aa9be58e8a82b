/*
 * Exposes a Leadtools.Annotations cross-product annotation to COM clients, forwarding measurement
 * settings, the first and second start and end points, and the intersection point to one wrapped
 * library object. Points, lengths and rectangles are wrapped in new LorraVan objects on every read
 * and unwrapped through TheObject on write. Enum values are converted by their numeric value. The
 * two hit-test names are fixed strings kept in this class, and the update and location methods are
 * passed straight to the library.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace LorraVan
{
   [ProgId("JalraVia.AnnCrossProdObj")]
   [Guid("01651036-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class AnnCrossProductObject : ObjectSafety, IAnnCrossProductObject
   {
      /// <summary>
      /// The library cross-product object. Every member except the two hit-test names and AnnObject
      /// dereferences it.
      /// </summary>
      private Leadtools.Annotations.AnnCrossProductObject _theObject;

      #region Public Constructor

      public AnnCrossProductObject()
      {
         _theObject = new Leadtools.Annotations.AnnCrossProductObject();
      }

      internal AnnCrossProductObject(object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnCrossProductObject)theObject;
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
            _theObject = (Leadtools.Annotations.AnnCrossProductObject)value;
         }
      }
      #endregion

      #region IAnnCrossProductObject Members

      string IAnnCrossProductObject.FirstRulerHitTestObject
      {
         get
         {
            // A constant, not read from the wrapped object, so it is the same for every instance,
            // as is SecondRulerHitTestObject.
            return "FirstRuler";
         }
      }

      string IAnnCrossProductObject.SecondRulerHitTestObject
      {
         get
         {
            return "SecondRuler";
         }
      }

      bool IAnnCrossProductObject.RulerImplemented
      {
         get
         {
            return _theObject.RulerImplemented;
         }
      }

      AnnUnit IAnnCrossProductObject.MeasurementUnit
      {
         get
         {
            // Enum casts go by underlying number, so LorraVan.AnnUnit and the library enum must
            // keep matching values. An unmatched number passes through unchecked in either
            // direction.
            return (LorraVan.AnnUnit)_theObject.MeasurementUnit;
         }
         set
         {
            _theObject.MeasurementUnit = (Leadtools.Annotations.AnnUnit)value;
         }
      }

      string IAnnCrossProductObject.UnitAbbreviation
      {
         get
         {
            return _theObject.UnitAbbreviation;
         }
         set
         {
            _theObject.UnitAbbreviation = value;
         }
      }

      AnnLength IAnnCrossProductObject.TickMarksLength
      {
         get
         {
            // Each read returns a new AnnLength wrapper. The setter reads value.TheObject, so it
            // needs a non-null value, as does GaugeLength.
            return new AnnLength(_theObject.TickMarksLength);
         }
         set
         {
            _theObject.TickMarksLength = (Leadtools.Annotations.AnnLength)value.TheObject;
         }
      }

      bool IAnnCrossProductObject.ShowTickMarks
      {
         get
         {
            return _theObject.ShowTickMarks;
         }
         set
         {
            _theObject.ShowTickMarks = value;
         }
      }

      AnnLength IAnnCrossProductObject.GaugeLength
      {
         get
         {
            return new AnnLength(_theObject.GaugeLength);
         }
         set
         {
            _theObject.GaugeLength = (Leadtools.Annotations.AnnLength)value.TheObject;
         }
      }


      bool IAnnCrossProductObject.ShowGauge
      {
         get
         {
            return _theObject.ShowGauge;
         }
         set
         {
            _theObject.ShowGauge = value;
         }
      }

      bool IAnnCrossProductObject.ShowLength
      {
         get
         {
            return _theObject.ShowLength;
         }
         set
         {
            _theObject.ShowLength = value;
         }
      }

      int IAnnCrossProductObject.Precision
      {
         get
         {
            return _theObject.Precision;
         }
         set
         {
            // Precision is forwarded unchanged, with no range check in this wrapper.
            _theObject.Precision = value;
         }
      }

      float IAnnCrossProductObject.DpiX
      {
         get
         {
            return _theObject.DpiX;
         }
         set
         {
            _theObject.DpiX = value;
         }
      }

      float IAnnCrossProductObject.DpiY
      {
         get
         {
            return _theObject.DpiY;
         }
         set
         {
            _theObject.DpiY = value;
         }
      }

      AnnPoint IAnnCrossProductObject.FirstStartPoint
      {
         get
         {
            // Like the other point properties, each read builds a new AnnPoint wrapper and each
            // write needs a non-null value.
            return new AnnPoint(_theObject.FirstStartPoint);
         }
         set
         {
            _theObject.FirstStartPoint = (Leadtools.Annotations.AnnPoint)value.TheObject;
         }
      }

      AnnPoint IAnnCrossProductObject.FirstEndPoint
      {
         get
         {
            return new AnnPoint(_theObject.FirstEndPoint);
         }
         set
         {
            _theObject.FirstEndPoint = (Leadtools.Annotations.AnnPoint)value.TheObject;
         }
      }

      AnnPoint IAnnCrossProductObject.SecondStartPoint
      {
         get
         {
            return new AnnPoint(_theObject.SecondStartPoint);
         }
         set
         {
            _theObject.SecondStartPoint = (Leadtools.Annotations.AnnPoint)value.TheObject;
         }
      }

      AnnPoint IAnnCrossProductObject.SecondEndPoint
      {
         get
         {
            return new AnnPoint(_theObject.SecondEndPoint);
         }
         set
         {
            _theObject.SecondEndPoint = (Leadtools.Annotations.AnnPoint)value.TheObject;
         }
      }

      AnnPoint IAnnCrossProductObject.IntersectionPoint
      {
         get
         {
            // The intersection point can be set directly here or recomputed through
            // UpdateIntersectionPoint; both act on the library object.
            return new AnnPoint(_theObject.IntersectionPoint);
         }
         set
         {
            _theObject.IntersectionPoint = (Leadtools.Annotations.AnnPoint)value.TheObject;
         }
      }

      AnnTransformObjectMode IAnnCrossProductObject.TransformObjectMode
      {
         get
         {
            // Read-only here and converted by numeric value, like MeasurementUnit.
            return (LorraVan.AnnTransformObjectMode)_theObject.TransformObjectMode;
         }
      }

      AnnRectangle IAnnCrossProductObject.BoundingRectangle
      {
         get
         {
            // Read through the library AnnObject type, with a fresh AnnRectangle wrapper built on
            // each read.
            return new AnnRectangle((_theObject as Leadtools.Annotations.AnnObject).BoundingRectangle);
         }
      }

      AnnPoint IAnnCrossProductObject.Origin
      {
         get
         {
            return new AnnPoint((_theObject as Leadtools.Annotations.AnnObject).Origin);
         }
      }

      int IAnnCrossProductObject.Win32ObjectId
      {
         get
         {
            return (_theObject as Leadtools.Annotations.AnnObject).Win32ObjectId;
         }
      }

      AnnCrossProductObject IAnnCrossProductObject.Clone()
      {
         return new AnnCrossProductObject(((Leadtools.Annotations.AnnObject)_theObject).Clone());
      }

      void IAnnCrossProductObject.UpdateIntersectionPoint()
      {
         // This wrapper keeps no copy of the points, so later reads of IntersectionPoint return
         // whatever the library now holds.
         _theObject.UpdateIntersectionPoint();
      }

      void IAnnCrossProductObject.UpdateSecondPoints()
      {
         _theObject.UpdateSecondPoints();
      }

      object IAnnCrossProductObject.HitTest(AnnPoint testPoint, int buffer)
      {
         // testPoint must be non-null. The library's hit-test result is returned as a plain object
         // without wrapping.
         return (_theObject as Leadtools.Annotations.AnnObject).HitTest((Leadtools.Annotations.AnnPoint)testPoint.TheObject, buffer);
      }

      /// <summary>
      /// This and the two location methods below forward straight to the library AnnObject and keep
      /// no state in this wrapper.
      /// </summary>
      void IAnnCrossProductObject.ResetRotatePoints()
      {
         (_theObject as Leadtools.Annotations.AnnObject).ResetRotatePoints();
      }

      void IAnnCrossProductObject.SaveOriginalLocation()
      {
         (_theObject as Leadtools.Annotations.AnnObject).SaveOriginalLocation();
      }

      void IAnnCrossProductObject.RestoreOriginalLocation()
      {
         (_theObject as Leadtools.Annotations.AnnObject).RestoreOriginalLocation();
      }

      #endregion
      IAnnObject IAnnCrossProductObject.AnnObject
      {
         get
         {
            // Null only when nothing is wrapped. Otherwise a new AnnObject wrapper is built over
            // the same library object on each read.
            return TheObject == null ? null : new AnnObject(TheObject);
         }
      }
   }
}
