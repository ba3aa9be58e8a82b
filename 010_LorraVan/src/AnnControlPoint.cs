/*
 * Wraps Leadtools annotation control points so that COM clients can use them through the IAnn*
 * interfaces, with one wrapper class for each kind of control point. Each wrapper keeps the
 * library object in _theObject and forwards calls to it. Incoming AnnPoint, AnnUnitConverter and
 * AnnSize wrappers are unwrapped through TheObject, and library results come back inside new
 * wrapper instances. Device-context handles arrive as int and become a Graphics before drawing.
 * Properties named after a base interface pass the same underlying object to a wrapper of the base
 * kind, giving a chain from dotted ellipse to ellipse to rectangle to plain control point to
 * drawable.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace LorraVan
{
   /// <summary>
   /// Implements a control point within the edit/design operation.
   /// </summary>
   [ComVisible(true),
   ProgId("JalraVia.AnnCtlPt"),
   Guid("01651021-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None)]
   public class AnnControlPoint : RalteRex.ObjectSafety, IAnnControlPoint
   {
      /// <summary>
      /// The wrapped library control point, which every interface member reads. The parameterless
      /// constructor leaves it unset, so it must be assigned through the internal TheObject setter
      /// before the other members are used.
      /// </summary>
      private Leadtools.Annotations.AnnControlPoint _theObject;

      /// <summary>
      /// Constructor.
      /// </summary>
      public AnnControlPoint() { }

      /// <summary>
      /// Used when a library result is wrapped. The cast throws InvalidCastException if theObject
      /// is not a Leadtools AnnControlPoint, and a null argument is stored as null.
      /// </summary>
      internal AnnControlPoint(object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnControlPoint)theObject;
      }

      /// <summary>
      /// Exposes the library object so that other wrappers can unwrap this one when it is passed as
      /// an argument. The setter is internal, so only this assembly can rebind it, and it applies
      /// the same cast as the constructor.
      /// </summary>
      public virtual object TheObject
      {
         get { return _theObject; }

         internal set { _theObject = (Leadtools.Annotations.AnnControlPoint)value; }
      }

      #region IAnnControlPoint Members

      string IAnnControlPoint.Name
      {
         get { return _theObject.Name; }
         set { _theObject.Name = value; }
      }

      AnnControlPoint IAnnControlPoint.Clone()
      {
         // The library makes the clone, and the result is put in a new AnnControlPoint wrapper.
         return new AnnControlPoint(_theObject.Clone());
      }

      RalteRex.Rectangle IAnnControlPoint.GetInvalidRectangle(AnnPoint centerPoint, AnnUnitConverter converter)
      {
         // Unwraps the center point and, when one is given, the converter; a null converter is
         // passed on as null. The library's rectangle is then converted through
         // RalteRex.Rectangle.FromRectangle for the COM caller.
         return RalteRex.Rectangle.FromRectangle(_theObject.GetInvalidRectangle((Leadtools.Annotations.AnnPoint)centerPoint.TheObject, converter == null ? null : (Leadtools.Annotations.AnnUnitConverter)converter.TheObject));
      }

      string IAnnControlPoint.ToString()
      {
         return _theObject.ToString();
      }

      void IAnnControlPoint.Draw(int hdc, AnnPoint centerPoint, AnnUnitConverter converter)
      {
         // The device context comes from COM as a 32-bit int. It is widened to IntPtr, and a
         // Graphics is created over it for the library's Draw call.
         IntPtr ptr = new IntPtr(hdc);
         Graphics grp = Graphics.FromHdc(ptr);

         _theObject.Draw(grp, (Leadtools.Annotations.AnnPoint)centerPoint.TheObject, converter  == null ? null : (Leadtools.Annotations.AnnUnitConverter)converter.TheObject);
      }

      bool IAnnControlPoint.HitTest(AnnPoint testPoint, AnnPoint centerPoint, AnnUnitConverter converter, int buffer)
      {
         // The center point and converter are unwrapped as in GetInvalidRectangle, buffer is
         // passed on unchanged, and the result is the library's answer.
         return _theObject.HitTest((Leadtools.Annotations.AnnPoint)testPoint.TheObject, (Leadtools.Annotations.AnnPoint)centerPoint.TheObject, converter == null ? null : (Leadtools.Annotations.AnnUnitConverter)converter.TheObject, buffer);
      }

      IAnnDrawable IAnnControlPoint.AnnDrawable
      {
         get
         {
            // Returns null while no object is wrapped. Otherwise it returns an AnnDrawable wrapper
            // over the same library object, the base-interface view of this point.
            if (this.TheObject == null)
               return null;

            return new AnnDrawable(_theObject);
         }
      }
      #endregion
   }

   [
   ComVisible(true),
   ProgId("JalraVia.AnnDotElipseCtlPt"),
   Guid("01651022-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None)
   ]
   public class AnnDottedEllipseControlPoint : RalteRex.ObjectSafety, IAnnDottedEllipseControlPoint
   {
      /// <summary>
      /// Unlike AnnControlPoint, the parameterless constructor here creates a new library
      /// dotted-ellipse point, so a default-constructed wrapper can be used at once.
      /// </summary>
      private Leadtools.Annotations.AnnDottedEllipseControlPoint _theObject;

      /// <summary>
      /// Constructor.
      /// </summary>
      public AnnDottedEllipseControlPoint()
      {
         _theObject = new Leadtools.Annotations.AnnDottedEllipseControlPoint();
      }

      internal AnnDottedEllipseControlPoint(object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnDottedEllipseControlPoint)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }

         internal set { _theObject = (Leadtools.Annotations.AnnDottedEllipseControlPoint)value; }
      }

      #region IAnnDottedEllipseControlPoint Members

      void IAnnDottedEllipseControlPoint.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      {
         // The library object fills in the serialization data itself.
         _theObject.GetObjectData(info, context);
      }

      AnnControlPoint IAnnDottedEllipseControlPoint.Create()
      {
         // Create is called through the base Leadtools AnnControlPoint type. A non-null result is
         // wrapped as a plain AnnControlPoint, not as a dotted-ellipse wrapper, and a null result
         // stays null.
         Leadtools.Annotations.AnnControlPoint point = ((Leadtools.Annotations.AnnControlPoint)_theObject).Create();
         if (point == null)
            return null;
         return new AnnControlPoint(point);
      }

      AnnDottedEllipseControlPoint IAnnDottedEllipseControlPoint.Clone()
      {
         // The clone is taken through the base type. The internal constructor then casts it back
         // to the dotted-ellipse type and throws InvalidCastException if the clone is of another
         // type.
         return new AnnDottedEllipseControlPoint(((Leadtools.Annotations.AnnControlPoint)_theObject).Clone());
      }

      void IAnnDottedEllipseControlPoint.Draw(int hdc, AnnPoint centerPoint, AnnUnitConverter converter)
      {
         IntPtr ptr = new IntPtr(hdc);
         // Follows the same hdc-to-Graphics path as AnnControlPoint.Draw, with the call routed
         // through the base control point type.
         Graphics grp = Graphics.FromHdc(ptr);
         ((Leadtools.Annotations.AnnControlPoint)_theObject).Draw(grp, (Leadtools.Annotations.AnnPoint)centerPoint.TheObject, converter == null ? null : (Leadtools.Annotations.AnnUnitConverter)converter.TheObject);
      }

      IAnnEllipseControlPoint IAnnDottedEllipseControlPoint.AnnEllipseControlPoint
      {
         get
         {
            // Passes the same library object to an AnnEllipseControlPoint wrapper, whose
            // constructor casts it to the ellipse type.
            if (this.TheObject == null)
               return null;

            return new AnnEllipseControlPoint(this.TheObject);
         }
      }
      #endregion
   }

   [
   ComVisible(true),
   ProgId("JalraVia.AnnElipseCtlPt"),
   Guid("01651023-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None)
   ]
   public class AnnEllipseControlPoint : RalteRex.ObjectSafety, IAnnEllipseControlPoint
   {
      private Leadtools.Annotations.AnnEllipseControlPoint _theObject;

      /// <summary>
      /// Constructor.
      /// </summary>
      public AnnEllipseControlPoint()
      {
         _theObject = new Leadtools.Annotations.AnnEllipseControlPoint();
      }

      internal AnnEllipseControlPoint(object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnEllipseControlPoint)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }

         internal set { _theObject = (Leadtools.Annotations.AnnEllipseControlPoint)value; }
      }

      #region IAnnEllipseControlPoint Members

      AnnEllipseControlPoint IAnnEllipseControlPoint.Clone()
      {
         // The clone is taken through the base type, and the internal constructor casts the result
         // back to the ellipse type.
         return new AnnEllipseControlPoint(((Leadtools.Annotations.AnnControlPoint)_theObject).Clone());
      }

      IAnnRectangleControlPoint IAnnEllipseControlPoint.AnnRectangleControlPoint
      {
         get
         {
            if (this.TheObject == null)
               return null;

            // The next step of the chain views the same object as a rectangle control point.
            return new AnnRectangleControlPoint(this.TheObject);
         }
      }
      #endregion
   }

   [
   ComVisible(true),
   ProgId("JalraVia.AnnRectCtlPt"),
   Guid("01651024-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None)
   ]
   public class AnnRectangleControlPoint : RalteRex.ObjectSafety, IAnnRectangleControlPoint
   {
      private Leadtools.Annotations.AnnRectangleControlPoint _theObject;

      /// <summary>
      /// Constructor.
      /// </summary>
      public AnnRectangleControlPoint()
      {
         _theObject = new Leadtools.Annotations.AnnRectangleControlPoint();
      }

      internal AnnRectangleControlPoint(object theObject)
      {
         _theObject = (Leadtools.Annotations.AnnRectangleControlPoint)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }

         internal set { _theObject = (Leadtools.Annotations.AnnRectangleControlPoint)value; }
      }

      #region IAnnRectangleControlPoint Members

      AnnSize IAnnRectangleControlPoint.Size
      {
         // Each get returns a new AnnSize wrapper around the library size. The setter unwraps the
         // given AnnSize through TheObject.
         get { return new AnnSize(_theObject.Size); }
         set { _theObject.Size = (Leadtools.Annotations.AnnSize)value.TheObject; }
      }

      AnnRectangleControlPoint IAnnRectangleControlPoint.Clone()
      {
         return new AnnRectangleControlPoint(((Leadtools.Annotations.AnnControlPoint)_theObject).Clone());
      }

      IAnnControlPoint IAnnRectangleControlPoint.AnnControlPoint
      {
         get
         {
            if (this.TheObject == null)
               return null;

            // The same object is wrapped as a plain AnnControlPoint, and its AnnDrawable property
            // leads one step further.
            return new AnnControlPoint(_theObject);
         }
      }
      #endregion
   }
}
