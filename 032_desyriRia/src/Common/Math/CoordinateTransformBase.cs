/*
 * Clips line segments to rectangles and maps points between a stored coordinate space and a
 * rotated, flipped, scaled and offset pixel space. Geom2D keeps the segment endpoints that lie
 * inside the rectangle and fills up to two points from edge intersections. CoordinateTransformBase
 * holds the view state: offset, pixel size, angle, flips, scale and the ratio derived from the
 * scale. PointM.ToPixelSpace applies that state and PointM.FromPixelSpace undoes it in reverse
 * order. PointM is a point with a hide flag and a version marker that decides whether the ratio is
 * applied.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace de.syriRia.Common.Math
{
   public static class Geom2D
   {
      // Möglichkeit 1: in pixelspace
      public static Point[] ClipLine(Rectangle rec, Point P1, Point P2)
      {
         // Wraps the float overload by widening the inputs and rounding each returned coordinate
         // with Math.Round. The float overload yields either null or exactly two points, so this
         // one does too. Two float points can round to the same integer point.
         List<Point> ret = new List<Point>();

         PointF[] rstIntern =
            ClipLine(
            new RectangleF(rec.X, rec.Y, rec.Width, rec.Height),
            new PointF(P1.X, P1.Y),
            new PointF(P2.X, P2.Y));

         if (rstIntern != null && rstIntern.Length > 0)
         {
            ret.Add(
            new Point(
               (int)System.Math.Round(rstIntern[0].X),
               (int)System.Math.Round(rstIntern[0].Y)));

            if (rstIntern.Length > 1)
               ret.Add(new Point(
               (int)System.Math.Round(rstIntern[1].X),
               (int)System.Math.Round(rstIntern[1].Y)));

            return ret.ToArray();
         }

         return null;
      }

      // Möglichkeit 2: in mm-space
      public static PointF[] ClipLine(RectangleF rec, PointF P1, PointF P2)
      {
         // Returns the part of segment P1–P2 that lies in rec as two points, or null. Endpoints
         // inside rec are added first, then edge hits fill the list. Example with rec (0,0,10,10),
         // P1 (-5,5) and P2 (5,5): P2 is inside, and the top and bottom edges are parallel to the
         // segment. The right-edge hit lies beyond P2, and the left edge gives (0,5), so the
         // result is [(5,5),(0,5)]. The order follows discovery, not the direction from P1 to P2.
         List<PointF> Result = new List<PointF>();
         PointF I = PointF.Empty;

         // A zero-length segment has no direction to intersect with, so it is rejected before any
         // test.
         if (P1 == P2)
            return null;

         // check if endpoints inside rec
         if (rec.Contains(P1)) Result.Add(P1);
         if (rec.Contains(P2)) Result.Add(P2);
         if (Result.Count == 2) return Result.ToArray();

         // check if line interesect with rectangle
         PointF[] corners = new PointF[4];
         // Corners go top-left, top-right, bottom-right, bottom-left, so pairing corner i with
         // corner (i+1) % 4 walks all four edges, the last wrapping back to the first corner.
         corners[0] = new PointF(rec.X, rec.Y);
         corners[1] = new PointF(rec.X + rec.Width, rec.Y);
         corners[2] = new PointF(rec.X + rec.Width, rec.Y + rec.Height);
         corners[3] = new PointF(rec.X, rec.Y + rec.Height);

         for (int i = 0; i < 4; i++)
         {
            I = IntersectLines(P1, P2, corners[i], corners[(i + 1) % 4]);
            if (I != PointF.Empty)
            {
               Result.Add(I);
               // With one endpoint already inside, a single edge hit completes the pair.
               if (Result.Count == 2) break;
            }
         }

         if (Result.Count < 2)
            return null;

         // When both collected points coincide, as when two edges meet the segment at a shared
         // corner, null is returned.
         if (Result.Count == 2 && Result[0] == Result[1])
            return null;
         return Result.ToArray();
      }

      /// <summary>
      /// Solves P1 + i·(Q1−P1) = P2 + j·(Q2−P2) with 2D cross products. numerator is the cross
      /// product of the two directions and is zero for parallel segments. PointF.Empty is returned
      /// when there is no usable hit.
      /// </summary>
      public static PointF IntersectLines(PointF P1, PointF Q1, PointF P2, PointF Q2)
      {
         const float epsilon = 0.005f;

         PointF r0r1 = new PointF(Q1.X - P1.X, Q1.Y - P1.Y);
         PointF r2r3 = new PointF(Q2.X - P2.X, Q2.Y - P2.Y);
         PointF r0r2 = new PointF(P2.X - P1.X, P2.Y - P1.Y);
         float denominator1 = r0r1.X * r0r1.X + r0r1.Y * r0r1.Y;
         float denominator2 = r2r3.X * r2r3.X + r2r3.Y * r2r3.Y;
         float numerator = r0r1.X * r2r3.Y - r2r3.X * r0r1.Y;
         if (numerator == 0)
            return PointF.Empty;

         float numeratori = r0r2.X * r2r3.Y - r2r3.X * r0r2.Y;
         float numeratorj = r0r2.X * r0r1.Y - r0r1.X * r0r2.Y;

         float denominator3 = numerator * numerator;
         // numerator² equals |d1|²·|d2|²·sin²θ for the angle θ between the segments, so this
         // rejects sin²θ < 0.005, that is, angles below about 4 degrees. Perpendicular rectangle
         // edges give sin²θ = 1 and pass.
         if (denominator3 < denominator1 * denominator2 * epsilon)
            return PointF.Empty;

         float i = numeratori / numerator;
         float j = numeratorj / numerator;
         // i and j run from 0 at each segment's start to 1 at its end, and both must lie in [0,1]
         // with endpoints included.
         if (i < 0 || i > 1 || j < 0 || j > 1)
            return PointF.Empty;

         return new PointF(P1.X + i * r0r1.X, P1.Y + i * r0r1.Y);
      }
   }

   public static class MUtility
   {
      /// <summary>
      /// Returns the integer quotient and passes the remainder out through r. A b of zero raises
      /// DivideByZeroException.
      /// </summary>
      public static UInt64 DivRem(UInt64 a, UInt64 b, out UInt64 r)
      {
         UInt64 retVal = a / b;
         r = a % b;
         return retVal;
      }
   }

   public class CoordinateTransformBase
   {
      public CoordinateTransformBase()
      {

      }

      public PointF Offset = new PointF(0f, 0f);
      public SizeF PixelSize = new SizeF(0f, 0f);
      public bool IsFlippedX = false;
      public bool IsFlippedY = false;
      /// <summary>
      /// Conversions handle only 0, 90, 180 and 270 degrees and leave a point unrotated for any
      /// other value.
      /// </summary>
      public int Angel = 0;
      /// <summary>
      /// When set, conversions use 360 − Angel, which swaps 90 and 270. An angle of 0 becomes 360
      /// and is therefore left unrotated.
      /// </summary>
      public bool RotateFlipSign = false;
      public float LineWidthScale = 1f;

      private float mOriginalPixelSpacingX = 0f;
      private float mOriginalPixelSpacingY = 0f;
      private float mRatio = 1f;
      private SizeF mScale = new SizeF(1f, 1f);

      public float Ratio
      {
         get { return mRatio; }
      }

      public SizeF Scale
      {
         get { return mScale; }
         set
         {
            mScale = value;
            // Ratio changes only here. Example: Scale (4,1) gives Ratio sqrt(4) = 2, so the
            // conversions use axis factors 4/2 = 2 and 1/2 = 0.5.
            mRatio = (float)System.Math.Sqrt(value.Width / value.Height);
         }
      }
      /// <summary>
      /// Virtual so derived transforms can report another spacing; the base returns the stored
      /// original value.
      /// </summary>
      public virtual float PixelSpacingX
      {
         get { return mOriginalPixelSpacingX; }
      }

      public virtual float PixelSpacingY
      {
         get { return mOriginalPixelSpacingY; }
      }

      public float OriginalPixelSpacingX
      {
         get { return mOriginalPixelSpacingX; }
         set { mOriginalPixelSpacingX = value; }
      }

      public float OriginalPixelSpacingY
      {
         get { return mOriginalPixelSpacingY; }
         set { mOriginalPixelSpacingY = value; }
      }
   }

   [Serializable]
   public sealed class PointM : ICloneable, System.Runtime.Serialization.ISerializable
   {
      /// <summary>
      /// Public constructors set this to 1, so 0 can remain only on an object built by the
      /// serialization constructor. ToPixelSpace then uses a ratio of 1, and SetXY raises the
      /// version to 1.
      /// </summary>
      [System.Runtime.Serialization.OptionalField]
      private int mVersion = 0;
      private bool mHide = false;
      private float mX;
      private float mY;

      public PointM() : this(0f, 0f) { }

      public PointM(float x, float y)
      {
         mX = x;
         mY = y;
         mVersion = 1;
      }

      public PointM(float x, float y, bool hide) : this(x, y)
      {
         mHide = hide;
      }

      public bool Hide
      {
         get { return mHide; }
         set { mHide = value; }
      }

      public float X
      {
         get { return mX; }
         private set { mX = value; }
      }

      public float Y
      {
         get { return mY; }
         private set { mY = value; }
      }

      public void SetXY(float x, float y)
      {
         X = x;
         Y = y;

         if (mVersion == 0) mVersion = 1;
      }

      public static PointM operator +(PointM p1, PointM p2)
      {
         // The sum is hidden if either operand is hidden.
         return new PointM(p1.X + p2.X, p1.Y + p2.Y, p1.Hide || p2.Hide);
      }

      public static PointM operator -(PointM p1, PointM p2)
      {
         return new PointM(p1.X - p2.X, p1.Y - p2.Y, p1.Hide || p2.Hide);
      }

      public static PointM operator +(PointM p, SizeD s)
      {
         return new PointM(p.X + s.Width, p.Y + s.Height, p.Hide);
      }

      public static PointM operator +(SizeD s, PointM p)
      {
         return p + s;
      }

      public static PointM operator /(PointM p, float a)
      {
         return new PointM(p.X / a, p.Y / a, p.Hide);
      }

      public static PointM operator *(PointM p, float a)
      {
         return new PointM(p.X * a, p.Y * a, p.Hide);
      }

      public static PointM operator *(float a, PointM p)
      {
         return p * a;
      }

      public static explicit operator PointF(PointM p)
      {
         return new PointF((float)p.X, (float)p.Y);
      }

      public static explicit operator PointM(PointF p)
      {
         return new PointM(p.X, p.Y);
      }

      public static explicit operator Vector(PointM p)
      {
         // A null point converts to the zero vector instead of throwing.
         if (p == null)
            return new Vector(0.0, 0.0, 0.0);

         return new Vector(p.X, p.Y, 0.0);
      }

      public static explicit operator PointM(Vector v)
      {
         if ((object)v == null)
            return new PointM(0, 0);

         return new PointM((float)v.X1, (float)v.X2);
      }

      public float Distance(PointM p)
      {
         float x = p.X - X;
         float y = p.Y - Y;
         return (float)System.Math.Sqrt(x * x + y * y);
      }

      /// <summary>
      /// Scales each axis difference by the transform's pixel spacing before taking the length.
      /// Example: a difference of (3,4) with spacing (2,1) gives sqrt(36+16) ≈ 7.21.
      /// </summary>
      public float Distance(PointM p, CoordinateTransformBase t)
      {
         float x = p.X - X;
         x *= t.PixelSpacingX;
         float y = p.Y - Y;
         y *= t.PixelSpacingY;
         return (float)System.Math.Sqrt(x * x + y * y);
      }

      public PointF ToPixelSpace(CoordinateTransformBase t)
      {
         return this.ToPixelSpace(t, true);
      }

      /// <summary>
      /// Rotates first, then flips, then scales and adds the offset. Passing false for scale keeps
      /// the offset but skips scaling.
      /// </summary>
      public PointF ToPixelSpace(CoordinateTransformBase t, bool scale)
      {
         float fX = this.X, fY = this.Y;

         float fRatio = mVersion > 0 ? t.Ratio : 1;

         SizeF sz = t.PixelSize;
         // use the move amount as rating
         float scaleFactorX = t.Scale.Width / fRatio;
         float scaleFactorY = t.Scale.Height / fRatio;

         float imgPixWidth = sz.Width;
         float imgPixHeight = sz.Height;
         PointF apperance = t.Offset;
         int angel = (t.RotateFlipSign ? 360 - t.Angel : t.Angel);

         // Example for 90 degrees with PixelSize 100×50 and point (10,20): width and height swap
         // to 50 and 100, so the point becomes (20, 100 − 10) = (20,90). The flips below then use
         // the swapped size.
         switch (angel)
         {
            case 90:
               Utility.Swap<float>(ref scaleFactorX, ref scaleFactorY);
               Utility.Swap<float>(ref imgPixWidth, ref imgPixHeight);
               float tmp = fX;
               fX = fY;
               fY = imgPixHeight - tmp;
               break;
            case 180:
               tmp = imgPixHeight - fY;
               fX = imgPixWidth - fX;
               fY = tmp;
               break;
            case 270:
               Utility.Swap<float>(ref scaleFactorX, ref scaleFactorY);
               Utility.Swap<float>(ref imgPixWidth, ref imgPixHeight);
               tmp = fX;
               fX = imgPixWidth - fY;
               fY = tmp;
               break;
            case 0:
               break;
         }

         if (t.IsFlippedX)
            fX = imgPixWidth - fX;

         if (t.IsFlippedY)
            fY = imgPixHeight - fY;

         if (!scale)
            scaleFactorX = scaleFactorY = 1;

         fX = (float)(fX * scaleFactorX + apperance.X);
         fY = (float)(fY * scaleFactorY + apperance.Y);

         return new PointF(fX, fY);
      }

      public static PointM FromPixelSpace(float x, float y, CoordinateTransformBase t)
      {
         return PointM.FromPixelSpace(x, y, t, false);
      }

      public static PointM FromPixelSpace(float x, float y, CoordinateTransformBase t, bool hide)
      {
         SizeF sz = t.PixelSize;
         PointF p = t.Offset;
         float imgPixWidth = sz.Width;
         float imgPixHeight = sz.Height;
         float fRatio = t.Ratio;

         float scaleFactorX = t.Scale.Width / fRatio;
         float scaleFactorY = t.Scale.Height / fRatio;
         int angel = (t.RotateFlipSign ? 360 - t.Angel : t.Angel);
         // The swaps come first so that the flips and the rotation use the same rotated size as
         // the forward mapping.
         if (angel == 90 || angel == 270)
         {
            Utility.Swap<float>(ref scaleFactorX, ref scaleFactorY);
            Utility.Swap<float>(ref imgPixWidth, ref imgPixHeight);
         }

         // The offset and scale are removed first, reversing the last forward step. Ratio is
         // applied whatever the point's version is, so only points with a version above zero map
         // back to the same value.
         float fX = (x - p.X) / scaleFactorX;
         float fY = (y - p.Y) / scaleFactorY;

         if (t.IsFlippedY)
            fY = imgPixHeight - fY;

         if (t.IsFlippedX)
            fX = imgPixWidth - fX;

         float tmp;
         switch (angel)
         {
            // This reverses the forward 90 case: (20,90) with the swapped height 100 returns to
            // (100 − 90, 20) = (10,20).
            case 90:
               tmp = fX;
               fX = imgPixHeight - fY;
               fY = tmp;
               break;
            case 180:
               tmp = imgPixHeight - fY;
               fX = imgPixWidth - fX;
               fY = tmp;
               break;
            case 270:
               tmp = fX;
               fX = fY;
               fY = imgPixWidth - tmp;
               break;
            case 0:
               break;
         }

         return new PointM(fX, fY, hide);
      }

      public PointF ToPoint()
      {
         return new PointF(X, Y);
      }

      #region ICloneable Members

      public object Clone()
      {
         // The copy keeps the coordinates and the hide flag but gets version 1 from the
         // constructor.
         PointM ret = new PointM(mX, mY);
         ret.Hide = this.Hide;
         return ret;
      }

      #endregion

      #region ISerializable Member

      private PointM(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      {
         Utility.SetObjectData(this, info, context);
      }

      public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      {
         Utility.GetObjectData(this, info, context);
      }
      #endregion
   }
}
