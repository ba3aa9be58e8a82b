/*
 * Every IMatrix member forwards to the one System.Drawing.Drawing2D.Matrix held in _theObject. The
 * COM-side MatrixOrder is cast to the drawing enum by numeric value, so the two enums must keep
 * the same numbers. Point arrays are never passed as arguments. A caller sizes a staging array
 * with PointsCount or PointsFCount, fills it through Points or PointsF, calls a Transform method
 * or a Ctor overload, and then reads the results back from that same array. The integer and float
 * arrays are independent, so the F methods see only PointsF.
 */
using System;
using System.Runtime.InteropServices;

namespace RalteRex
{
	/// <summary>
	/// COM wrapper around a System.Drawing 3x2 affine matrix (interface IMatrix). The Transform* methods work on the points
	/// staged through PointsCount/Points and PointsFCount/PointsF, and leave the results there.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("016511FA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.Matrix")]
	[ComVisible(true)]
	public class Matrix : ObjectSafety, IMatrix
	{
		private System.Drawing.Drawing2D.Matrix _theObject;
		private System.Drawing.Point[] _points = new System.Drawing.Point[0];
		private System.Drawing.PointF[] _pointsF = new System.Drawing.PointF[0];

		public Matrix()
		{
			_theObject = new System.Drawing.Drawing2D.Matrix();
		}

		/// <summary>
		/// Stores the given reference, not a copy, so changes made through this wrapper also change
		/// the caller's matrix. Clone uses this constructor to wrap its fresh copy.
		/// </summary>
		public Matrix(System.Drawing.Drawing2D.Matrix matrix)
		{
			_theObject = matrix;
		}

		public virtual object TheObject
		{
			get { return _theObject; }
			internal set { _theObject = (System.Drawing.Drawing2D.Matrix)value; }
		}

		/// <summary>
		/// The rectangle is mapped onto the parallelogram of the staged points (PointsCount = 3).
		/// </summary>
		void IMatrix.Ctor(Rectangle rect) { _theObject = new System.Drawing.Drawing2D.Matrix(rect.ToRectangle(), _points); }
		/// <summary>
		/// This is the same parallelogram mapping but reads PointsF. System.Drawing needs exactly
		/// three points, which are the targets of the rectangle's upper-left, upper-right and
		/// lower-left corners.
		/// </summary>
		void IMatrix.Ctor(RectangleF rect) { _theObject = new System.Drawing.Drawing2D.Matrix(rect.ToRectangleF(), _pointsF); }
		void IMatrix.Ctor(float m11, float m12, float m21, float m22, float dx, float dy) { _theObject = new System.Drawing.Drawing2D.Matrix(m11, m12, m21, m22, dx, dy); }

		Matrix IMatrix.Clone() { return new Matrix(_theObject.Clone()); }
		void IMatrix.Dispose() { _theObject.Dispose(); }
		void IMatrix.Invert() { _theObject.Invert(); }
		/// <summary>
		/// The argument's matrix is read through TheObject, so a null argument throws before
		/// anything changes. Without an order, System.Drawing's default Prepend applies.
		/// </summary>
		void IMatrix.Multiply(Matrix matrix) { _theObject.Multiply((System.Drawing.Drawing2D.Matrix)matrix.TheObject); }
		void IMatrix.Multiply(Matrix matrix, MatrixOrder order) { _theObject.Multiply((System.Drawing.Drawing2D.Matrix)matrix.TheObject, (System.Drawing.Drawing2D.MatrixOrder)order); }
		void IMatrix.Reset() { _theObject.Reset(); }
		void IMatrix.Rotate(float angle) { _theObject.Rotate(angle); }
		void IMatrix.Rotate(float angle, MatrixOrder order) { _theObject.Rotate(angle, (System.Drawing.Drawing2D.MatrixOrder)order); }
		/// <summary>
		/// Without a point the rotation is about the origin.
		/// </summary>
		void IMatrix.RotateAt(float angle) { _theObject.RotateAt(angle, System.Drawing.PointF.Empty); }
		void IMatrix.RotateAt(float angle, MatrixOrder order) { _theObject.RotateAt(angle, System.Drawing.PointF.Empty, (System.Drawing.Drawing2D.MatrixOrder)order); }
		void IMatrix.RotateAt(float angle, PointF point) { _theObject.RotateAt(angle, point.ToPoint()); }
		void IMatrix.ScaleMatrix(float scaleX, float scaleY) { _theObject.Scale(scaleX, scaleY); }
		void IMatrix.ScaleMatrix(float scaleX, float scaleY, MatrixOrder order) { _theObject.Scale(scaleX, scaleY, (System.Drawing.Drawing2D.MatrixOrder)order); }
		void IMatrix.Shear(float shearX, float shearY) { _theObject.Shear(shearX, shearY); }
		void IMatrix.Shear(float shearX, float shearY, MatrixOrder order) { _theObject.Shear(shearX, shearY, (System.Drawing.Drawing2D.MatrixOrder)order); }
		/// <summary>
		/// Overwrites each staged point with its transformed position. For example, after
		/// Translate(10, 5) the point (1, 1) becomes (11, 6).
		/// </summary>
		void IMatrix.TransformPoints() { _theObject.TransformPoints(_points); }
		void IMatrix.TransformPointsF() { _theObject.TransformPoints(_pointsF); }
		/// <summary>
		/// The vector forms apply scale, rotation and shear but skip the offset. After
		/// Translate(10, 5) the point (1, 1) stays (1, 1).
		/// </summary>
		void IMatrix.TransformVectors() { _theObject.TransformVectors(_points); }
		void IMatrix.TransformVectorsF() { _theObject.TransformVectors(_pointsF); }
		void IMatrix.Translate(float offsetX, float offsetY) { _theObject.Translate(offsetX, offsetY); }
		void IMatrix.Translate(float offsetX, float offsetY, MatrixOrder order) { _theObject.Translate(offsetX, offsetY, (System.Drawing.Drawing2D.MatrixOrder)order); }
		void IMatrix.VectorTransformPoints() { _theObject.VectorTransformPoints(_points); }

		bool IMatrix.IsIdentity { get { return _theObject.IsIdentity; } }
		bool IMatrix.IsInvertible { get { return _theObject.IsInvertible; } }
		float IMatrix.OffsetX { get { return _theObject.OffsetX; } }
		float IMatrix.OffsetY { get { return _theObject.OffsetY; } }

		IPointsIndexProperty IMatrix.Points { get { return new Points(_points); } }
		/// <summary>
		/// Allocates a new zero-filled array; set the count first, then the items.
		/// </summary>
		int IMatrix.PointsCount { get { return _points.Length; } set { _points = new System.Drawing.Point[value]; } }
		IPointsFIndexProperty IMatrix.PointsF { get { return new PointsF(_pointsF); } }
		int IMatrix.PointsFCount { get { return _pointsF.Length; } set { _pointsF = new System.Drawing.PointF[value]; } }
		/// <summary>
		/// Elements returns six values per read (m11, m12, m21, m22, dx, dy), so ElementsCount is
		/// 6.
		/// </summary>
		IReadonlyfloatIndexProperty IMatrix.Elements { get { return new ReadonlyFloatIndexProperty(_theObject.Elements); } }
		int IMatrix.ElementsCount { get { return _theObject.Elements.Length; } }
	}
}
