using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace RalteRex
{
   /// <summary>
   /// Provides methods for converting and translating points between a device and logical representation.
   /// These values are affected by the transformation matrix for the client area of a window.   
   /// </summary>
   [ClassInterface(ClassInterfaceType.None)]   
   [Guid("01651207-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [ProgId("RalteRex.Transfer")]
   public class Transformer : ObjectSafety, ITransformer
   {
      /// <summary>
      /// The input and transform arrays are created by their Count setters. The logical and
      /// physical arrays come only from the conversions. All of them are null until then.
      /// </summary>
      private Leadtools.Transformer _theObject;
      private System.Drawing.PointF[] _inputPointsF;
      private System.Drawing.PointF[] _transformPointsF;
      private System.Drawing.PointF[] _logicalPointsF;
      private System.Drawing.PointF[] _physicalPointsF;

      /// <summary>
      /// The object's constructor.
      /// </summary>
      public Transformer()
      {
         _theObject = new Leadtools.Transformer();
      }

      internal Transformer(object theObject)
      {
         _theObject = (Leadtools.Transformer)theObject;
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
            this._theObject = (Leadtools.Transformer)value;
         }
      }

      #region ITransformer

      /// <summary>
      /// Creates and initializes a new transformer.
      /// </summary>
      /// <param name="transform">The <see cref="Matrix">transformation matrix</see> that will be used to set the <see cref="Transformer.Transform">Transform</see>.</param>
      void ITransformer.Ctor(Matrix transform)
      {
         // Replaces the wrapped transformer entirely. A null matrix is passed through to the
         // library instead of failing here.
         _theObject = new Leadtools.Transformer(transform == null ? null : (System.Drawing.Drawing2D.Matrix)transform.TheObject);
      }

      /// <summary>
      /// Gets or sets the transformation matrix that is used to convert from a physical to a logical
      /// point and from a logical to a physical point.
      /// </summary>
      /// <remarks>
      /// To reset all of the transformation data, set the <see cref="Transformer.Transform">Transform</see> property to nil.
      /// </remarks>
      Matrix ITransformer.Transform
      {
         get
         {
            // Returns null instead of wrapping a missing matrix.
            if (this._theObject.Transform == null) return null;
            return new Matrix(this._theObject.Transform);
         }
         set 
         {
            // Assigning null passes null to the library, which per the remarks resets the
            // transformation data.
            this._theObject.Transform = value == null ? null : (System.Drawing.Drawing2D.Matrix)value.TheObject;
         }
      }

      /// <summary>
      /// Converts the points in <see cref="Transformer.InputPointsF">InputPointsF</see> from physical coordinates to logical coordinates.
      /// The result is stored in the <see cref="Transformer.LogicalPointsF">LogicalPointsF</see> property.
      /// </summary>
      void ITransformer.PointToLogical()
      {
         try
         {
            // Converts the current InputPointsF and replaces LogicalPointsF with the result. Set
            // InputPointsFCount and fill the points before calling this.
            _logicalPointsF = _theObject.PointToLogical(_inputPointsF);
         }
         catch (Exception a)
         {
            throw new System.ArgumentException(a.Message);
         }
      }

      /// <summary>
      /// Converts the points in <see cref="Transformer.InputPointsF">InputPointsF</see> logical coordinates to physical coordinates.
      /// The result is stored in the <see cref="Transformer.PhysicalPointsF">PhysicalPointsF</see> property
      /// </summary>
      void ITransformer.PointToPhysical()
      {
         try
         {
            // Converts the current InputPointsF and replaces PhysicalPointsF with the result. The
            // logical results are kept.
            _physicalPointsF = _theObject.PointToPhysical(_inputPointsF);
         }
         catch (Exception a)
         {
            throw new System.ArgumentException(a.Message);
         }
      }

      /// <summary>
      /// Converts a rectangle from physical coordinates to logical coordinates.
      /// </summary>
      /// <param name="rc">The rectangle expressed in physical coordinates.</param>
      /// <returns>A rectangle expressed in logical coordinates.</returns>
      RectangleF ITransformer.RectangleToLogical(RectangleF rc)
      {
         try
         {
            // Converts between the COM RectangleF and the System.Drawing one on the way in and on
            // the way out.
            return RalteRex.RectangleF.FromRectangleF(_theObject.RectangleToLogical(rc.ToRectangleF()));
         }
         catch (Exception a)
         {
            throw new System.ArgumentException(a.Message);
         }
      }

      /// <summary>
      /// Converts a rectangle from logical coordinates to physical coordinates.
      /// </summary>
      /// <param name="rc">The rectangle expressed in logical coordinates.</param>
      /// <returns>A rectangle expressed in physical coordinates.</returns>
      RectangleF ITransformer.RectangleToPhysical(RectangleF rc)
      {
         try
         {
            return RalteRex.RectangleF.FromRectangleF(_theObject.RectangleToPhysical(rc.ToRectangleF()));
         }
         catch (Exception a)
         {
            throw new System.ArgumentException(a.Message);
         }
      }

      /// <summary>
      /// Converts a length from physical coordinates to logical coordinates.
      /// </summary>
      /// <param name="length">The length expressed in physical coordinates.</param>
      /// <returns>A length expressed in logical coordinates.</returns>
      float ITransformer.LengthToLogical(float length)
      {
         try
         {
            return _theObject.LengthToLogical(length);
         }
         catch (Exception a)
         {
            throw new System.ArgumentException(a.Message);
         }
      }

      /// <summary>
      /// Converts a length from logical coordinates to physical coordinates.
      /// </summary>
      /// <param name="length">The length expressed in logical coordinates.</param>
      /// <returns>A length expressed in physical coordinates.</returns>
      float ITransformer.LengthToPhysical(float length)
      {
         try
         {
            return _theObject.LengthToPhysical(length);
         }
         catch (Exception a)
         {
            throw new System.ArgumentException(a.Message);
         }
      }

      /// <summary>
      /// Transforms the strip of points in <see cref="Transformer.InputPointsF">InputPointsF</see> using a specified transformation matrix.
      /// The transformed strip of points is stored in <see cref="Transformer.TransformPointsF">TransformPointsF</see>.
      /// </summary>
      /// <param name="matrix">The transformation matrix</param>
      void ITransformer.TransformPoints(Matrix matrix)
      {
         try
         {
            // Uses only the matrix argument, not this object's Transform. The result replaces
            // TransformPointsF, including any array created through TransformPointsFCount.
            _transformPointsF = Leadtools.Transformer.TransformPoints(_inputPointsF, matrix == null ? null : (System.Drawing.Drawing2D.Matrix)matrix.TheObject);
         }
         catch (Exception a)
         {
            throw new System.ArgumentException(a.Message);
         }
      }

      /// <summary>
      /// Gets an index propert that holds the points to be converted or transformed.
      /// </summary>
      IPointsFIndexProperty ITransformer.InputPointsF
      {
         get
         {
            // Before InputPointsFCount is set, the wrapper is built over null.
            return new PointsF(_inputPointsF);
         }
      }

      /// <summary>
      /// Gets or sets the number of points in the <see cref="Transformer.InputPointsF">InputPointsF</see> property.
      /// </summary>
      int ITransformer.InputPointsFCount
      {
         get
         {
            if (this._inputPointsF != null)
               return this._inputPointsF.Length;
            return 0;
         }
         set
         {
            try
            {
               // Allocates this many points, all at (0,0), and discards the earlier input. A
               // negative value throws OverflowException, which is rethrown as ArgumentException.
               // Results from earlier conversions stay until the next conversion.
               _inputPointsF = new System.Drawing.PointF[value];
            }
            catch (Exception a)
            {
               throw new System.ArgumentException(a.Message);
            }
         }
      }

      /// <summary>
      /// Gets an index property that provides access to the transform points.
      /// </summary>
      IPointsFIndexProperty ITransformer.TransformPointsF
      {
         get 
         {
            return new PointsF(_transformPointsF);
         }
      }

      /// <summary>
      /// Gets or sets the number of points in the <see cref="Transformer.TransformPointsF">TransformPointsF</see> property.
      /// </summary>
      int ITransformer.TransformPointsFCount
      {
         get 
         {
            if (this._transformPointsF != null)
               return this._transformPointsF.Length;
            return 0;
         }
         set 
         {
            try
            {
               // An array allocated here is replaced by the next TransformPoints call.
               _transformPointsF = new System.Drawing.PointF[value];
            }
            catch (Exception a)
            {
               throw new System.ArgumentException(a.Message);
            }
         }
      }

      /// <summary>
      /// Gets an index property that provides access to the logical points.
      /// </summary>
      IPointsFIndexProperty ITransformer.LogicalPointsF
      {
         get 
         {
            return new PointsF(_logicalPointsF);
         }
      }

      /// <summary>
      /// Gets the number of points in the <see cref="Transformer.LogicalPointsF">LogicalPointsF</see> property.
      /// </summary>
      int ITransformer.LogicalPointsFCount
      {
         get 
         {
            // Returns 0 until PointToLogical has run.
            if (this._logicalPointsF != null)
               return this._logicalPointsF.Length;
            return 0;
         }
      }

      /// <summary>
      /// Gets an index property that provides access to the physical points.
      /// </summary>
      IPointsFIndexProperty ITransformer.PhysicalPointsF
      {
         get 
         {
            return new PointsF(_physicalPointsF);
         }
      }

      /// <summary>
      /// Gets the number of points in the <see cref="Transformer.PhysicalPointsF">PhysicalPointsF</see> property.
      /// </summary>
      int ITransformer.PhysicalPointsFCount
      {
         get 
         {
            // Returns 0 until PointToPhysical has run.
            if (this._physicalPointsF != null)
               return this._physicalPointsF.Length;
            return 0;
         }
      }
      #endregion
   }
}
