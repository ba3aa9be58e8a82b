using System;
using System.Collections;

namespace de.syriRia.Common.Math
{
	/// <summary>
	/// Modelliert eine Gerade im 3D-Raum
	/// </summary>
	public class StraightLine
	{
		#region Variablen

        private Vector p; // Punkt
        private Vector v; // RIchtungsvektor

		#endregion

		#region Properties

		public Vector P
		{
			get
			{
				return p;
			}
			set
			{
                // Setters store a clone, so changing the passed vector later does not move the
                // line.
                p = (Vector)value.Clone();
			}
		}

		public Vector V
		{
			get
			{
				return v;
			}
			set
			{
                v = (Vector)value.Clone();
			}
		}

        #endregion

        #region Konstruktoren

		/// <summary>
		/// Konstruktor
		/// Initialisiert mit Default-Werten
		/// </summary>
		public StraightLine()
		{
           p = new Vector();
           v = new Vector();
		}

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pl">Punkt, durch den die Gerade laufen soll</param>
        /// <param name="dir">Richtungsvektor</param>
        public StraightLine(Vector pl, Vector dir)
        {
            P = pl ;            
            V = dir;
        }

        /// <summary>
        /// Erzeuge eine Gerade aus 2 Punkten
        /// </summary>
        /// <param name="p1">Erster Punkt</param>
        /// <param name="p2">Zweiter Punkt</param>
        public static StraightLine FromPoints(Vector p1, Vector p2)
        {
            // Direction is p2 - p1, so the parameter runs from 0 at p1 to 1 at p2.
            return new StraightLine(p1, p2 - p1);
        }

        /// <summary>
        /// Bestimmt den Schnittpunkt zw. 2 Geraden
        /// </summary>
        /// <param name="sl1">Gerade 1</param>
        /// <param name="sl2">Gerade 2</param>
        /// <returns>Schnittpunkt</returns>
        public static Vector InterceptPointBetweenLines(StraightLine sl1, StraightLine sl2)
        {
            int decimalDigits = 5;
            float angle = (float)Vector.Angle(sl1.V, sl2.V);
            // Angle is in degrees; near-parallel directions have no unique intersection and return
            // null. Antiparallel directions (180 degrees) pass this check.
            if (angle <= 0.0001) return null;

            double v, v21 = Double.MaxValue,
                x = 0,
                y = 0;

            int mainComponent = 0;

            ArrayList notNullComponents1 = new ArrayList();
            ArrayList notNullComponents2 = new ArrayList();

            // Difference of the support points; also the fallback result, or null when no solvable
            // component pair is found.
            Vector s = sl1.P - sl2.P;

            if (sl2.V.X1 != 0) v = sl1.V.X1 / sl2.V.X1;
            else v = 1;

            // Vector >= double compares the length of the difference vector with 0.01. When the
            // check fails, s is returned unchanged as sl1.P - sl2.P, not an intersection point.
            if ((sl1.V - v * sl2.V) >= 0.01)
            {
                // Lists record which direction components are non-zero after rounding to 5 digits;
                // note list 2 holds sl1's components and list 1 holds sl2's.
                if (System.Math.Round(sl1.V.X1, decimalDigits) != 0) notNullComponents2.Add(1);
                if (System.Math.Round(sl1.V.X2, decimalDigits) != 0) notNullComponents2.Add(2);
                if (System.Math.Round(sl1.V.X3, decimalDigits) != 0) notNullComponents2.Add(3);
                if (System.Math.Round(sl2.V.X1, decimalDigits) != 0) notNullComponents1.Add(1);
                if (System.Math.Round(sl2.V.X2, decimalDigits) != 0) notNullComponents1.Add(2);
                if (System.Math.Round(sl2.V.X3, decimalDigits) != 0) notNullComponents1.Add(3);

                // Komponente 1 muss ungleich 0 in Opponenten sein,
                // darf aber in Anschmiegungsvektor != 0 sein, wenn Opponente 1 nicht 0 ist
                if (notNullComponents2.Contains(1))
                {
                    if (!notNullComponents1.Contains(1) ||
                        notNullComponents1.Count > 1)
                    {
                        x = -sl2.V.X1 / sl1.V.X1;
                        y = -s.X1 / sl1.V.X1;
                        mainComponent = 1;
                    }
                }

                // Komponente 2 muss ungleich 0 in Opponenten sein,
                // darf aber in Anschmiegungsvektor != 0 sein, wenn Opponente 2 nicht 0 ist
                if (mainComponent == 0 && notNullComponents2.Contains(2))
                {
                    if (!notNullComponents1.Contains(2) ||
                        notNullComponents1.Count > 1)
                    {
                        x = -sl2.V.X2 / sl1.V.X2;
                        y = -s.X2 / sl1.V.X2;
                        mainComponent = 2;
                    }
                }

                // Komponente 3 muss ungleich 0 in Opponenten sein,
                // darf aber in Anschmiegungsvektor != 0 sein, wenn Opponente 3 nicht 0 ist
                if (mainComponent == 0 && notNullComponents2.Contains(3))
                {
                    if (!notNullComponents1.Contains(3) ||
                        notNullComponents1.Count > 1)
                    {
                        x = -sl2.V.X3 / sl1.V.X3;
                        y = -s.X3 / sl1.V.X3;
                        mainComponent = 3;
                    }
                }

                // One component equation is solved for sl1's parameter, then substituted into a
                // second component to get sl2's parameter v21.
                if (mainComponent > 0)
                {
                    if (mainComponent != 1 && notNullComponents1.Contains(1))
                    {
                        x = x * sl1.V.X1 + sl2.V.X1;
                        y = y * sl1.V.X1 + s.X1;
                        v21 = y / x;
                    }
                    else if (mainComponent != 2 && notNullComponents1.Contains(2))
                    {
                        x = x * sl1.V.X2 + sl2.V.X2;
                        y = y * sl1.V.X2 + s.X2;
                        v21 = y / x;
                    }
                    else if (mainComponent != 3 && notNullComponents1.Contains(3))
                    {
                        x = x * sl1.V.X3 + sl2.V.X3;
                        y = y * sl1.V.X3 + s.X3;
                        v21 = y / x;
                    }
                    else
                        s = null;
                }
                else
                    s = null;

                if (v21 != Double.MaxValue)
                {
                    // Intersection expressed as a point on sl2: sl2.P + v21 * sl2.V.
                    s = v21 * sl2.V + sl2.P;
                }
            }
            return s;
        }

        /// <summary>
        /// Berechnet den Abstand eines Punktes von einer Geraden
        /// </summary>
        /// <param name="q">Der Punkt</param>
        public double DistanceToPoint(Vector q)
        {
            Vector x;
            return DistanceToPoint(q, out x);
        }

		/// <summary>
		/// Berechnet den Abstand eines Punktes von einer Geraden und den am nächsten gelegenen Punkt
		/// </summary>
        /// <param name="q">Der Punkt</param>
        /// <param name="x">Der am nächsten gelegene Punkt</param>
		public double DistanceToPoint(Vector q, out Vector x)
		{
            int s;
            return DistanceToPoint(q, out x, out s);
		}

		/// <summary>
		/// Berechnet den Abstand gerichtet eines Punktes von einer Geraden
		/// </summary>
        /// <param name="q">Der Punkt</param>
        /// <param name="sign">Die Richtung</param>
		public double DistanceToPoint(Vector q, out int sign)
		{
			Vector x;
			return DistanceToPoint(q,out x, out sign);
		}

		/// <summary>
		/// Berechnet den Abstand gerichtet eines Punktes von einer Geraden und den am nächsten gelegenen Punkt
		/// </summary>
		public double DistanceToPoint(Vector q, out Vector x, out int sign)
		{
            Vector s = q - P;

            // Projection of q - P onto V; this is relative to P, so the nearest point on the line
            // is P + x. A zero V gives NaN here.
            x = s.ScalarProduct(V) / V.ScalarProduct(V) * V;
            sign = 0;

            try
            {
                // |s x V| / |V| is the perpendicular distance; the sign of the cross product's X3
                // component tells on which side of the line the point lies when seen along the z
                // axis.
                s *= V;
                sign = System.Math.Sign(s.ScalarProduct(new Vector(0, 0, 1)));
                return s.Length / V.Length;
            }
            catch
            {
            }

            // Reached only if the calculation throws; callers get 0 with sign 0.
            return 0;
        }

		#endregion
	}
}
