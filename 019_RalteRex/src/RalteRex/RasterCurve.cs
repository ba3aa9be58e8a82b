using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RalteRex
{
   /// <summary>
   /// Encapsulates the curve shape, points and tension properties.
   /// </summary>
   [Guid("01651201-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("RalteRex.RasCrv")]
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   public class RasterCurve : ObjectSafety, IRasterCurve
   {
      private Leadtools.RasterCurve _theObject;
      private System.Drawing.Point[] _bezierPoints;

      /// <summary>
      /// The object's constructor.
      /// </summary>
      public RasterCurve()
      {
         this._theObject = new Leadtools.RasterCurve();
      }

      internal RasterCurve(object theObject)
      {
         this._theObject = (Leadtools.RasterCurve)theObject;
      }

      /// <summary>
      /// The equivalent LEADTOOLS object.
      /// This property is only accessible inside LEADTOOLS COM objects.
      /// </summary>
      public virtual object TheObject
      {
         get
         {
            return this._theObject;
         }
         internal set
         {
            this._theObject = (Leadtools.RasterCurve)value;
         }
      }

      /// <summary>
      /// Gets and sets a value that determines whether the figure is closed.
      /// </summary>
      RasterCurveClose IRasterCurve.Close
      {
         get 
         {
            return (RalteRex.RasterCurveClose)_theObject.Close;
         }
         set 
         { 
            _theObject.Close = (Leadtools.RasterCurveClose)value;
         }
      }

      /// <summary>
      /// Gets and sets how tightly the Bezier curve bends around the control points.
      /// </summary>
      double IRasterCurve.Tension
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

      /// <summary>
      /// Gets and sets the fill mode used to fill the cardinal spline.
      /// </summary>
      FillMode IRasterCurve.FillMode
      {
         get
         {
            FillMode fillMode = (FillMode)_theObject.FillMode;
            return fillMode;
         }
         set
         {
            this._theObject.FillMode = (System.Drawing.Drawing2D.FillMode)value;
         }
      }

      /// <summary>
      /// Returns the points used to construct the cardinal spline.
      /// </summary>
      IPointsIndexProperty IRasterCurve.CurvePoints
      {
         get
         {
            return new Points(this._theObject.Points);
         }
      }

      /// <summary>
      /// Gets and sets the number of points in the <see cref="RasterCurve.CurvePoints">CurvePoints</see> property.
      /// </summary>
      int IRasterCurve.CurvePointsCount
      {
         get
         {
            return this._theObject.Points.Count;            
         }
         set
         {
            while (this._theObject.Points.Count > value)
               this._theObject.Points.RemoveAt(value);
            while (this._theObject.Points.Count < value)
               this._theObject.Points.Add(System.Drawing.Point.Empty);
         }
      }

      /// <summary>
      /// Returns the points used to construct the Bezier array of points.
      /// </summary>
      IPointsIndexProperty IRasterCurve.BezierPoints
      {
         get
         {
            return new Points(this._bezierPoints);
         }
      }

      /// <summary>
      /// Returns the number of points in <see cref="RasterCurve.BezierPoints">BezierPoints</see> index property.
      /// </summary>
      int IRasterCurve.BezierPointsCount
      {
         get
         {
            if (this._bezierPoints != null)
               return this._bezierPoints.Length;
            return 0;
         }
      }

      /// <summary>
      /// Returns a value from the RasterCurveType enumerator indicating the area to be captured.
      /// This value can be either Region, Curve or Rectangle.
      /// </summary>
      RasterCurveType IRasterCurve.Type
      {
         get
         {
            return (RalteRex.RasterCurveType)this._theObject.Type;
         }  
         set
         {
            this._theObject.Type = (Leadtools.RasterCurveType)value;
         }
      }

      /// <summary>
      /// Converts only one curve to an equivalent Bezier array.
      /// </summary>
      void IRasterCurve.ToBezierPoints()
      {
         this._bezierPoints = this._theObject.ToBezierPoints();
      }
   }
}
