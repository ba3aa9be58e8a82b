using System;

namespace de.syriRia.Common.Math
{
	/// <summary>
	/// Repräsentiert eine Ebene im 3D-Raum
	/// </summary>
	public class Plane
	{
		#region Variables

        private Vector pVec; // Stützvektor
        private Vector vec1;
        private Vector vec2;    

        #endregion

		#region Konstruktoren

		/// <summary>
		/// Ebene im Raum, dargestellt als: P = P0 + Lamda*Vec1 + mue*Vec2, mit Klassenvariablen
		/// abgebildet
		/// </summary>
		/// <param name="p">Der Punkt</param>
		/// <param name="a">Der Richtungsvektor1</param>
		/// <param name="b">Der Richtungsvektor2</param>
		public Plane(Vector p, Vector a, Vector b)
		{
            PVec = p;
            Vec1 = a;
            Vec2 = b;
		}

		#endregion

        #region Properties

        public Vector PVec
        {
            get
            {
                return pVec;
            }
            set
            {
                pVec = (Vector)value.Clone();
            }
        }

        public Vector Vec1
        {
            get
            {
                return vec1;
            }
            set
            {
                vec1 = (Vector)value.Clone();
            }
        }
        
        public Vector Vec2
        {
            get
            {
                return vec2;
            }
            set
            {
                vec2 = (Vector)value.Clone();
            }
        }

        #endregion

		#region Methoden

		/// <summary>
		/// Kreuzprodukt der 2 Richtungsvektoren
		/// </summary>
		public static void ParameterToCoordinates(Plane plane, out double a, out double b, out double c, out double d)
		{
			// The normal of the plane is Vec1 x Vec2, so (a,b,c) is the normal and d = n·P0 gives
			// the form ax+by+cz = d.
			Vector r = plane.Vec1 * plane.Vec2;
			a= r.X1;
			b = r.X2;
			c = r.X3;
			d = r.ScalarProduct(plane.PVec);
		}

        /// <summary>
        /// Berechnet den Normalenvektor aus den Richtungsvektoren
        /// </summary>
        public static Vector ParameterToCoordinates(Plane plane)
        {
            return plane.Vec1 * plane.Vec2;
        }

		/// <summary>
		/// Berechnet den Winkel zw. 2 Ebenen
		/// </summary>
		public static double Angle(Plane plane1,Plane plane2)
		{
            // The angle between the normals, in degrees, in the range 0 to 180; it is not reduced
            // to 90 or below.
            return Vector.Angle(ParameterToCoordinates(plane1), ParameterToCoordinates(plane2)); 
		}

		/// <summary>
		/// Berechnet die Schnittkantengerade zwischen 2 Ebenen
		/// </summary>
        /// <param name="plane1">Die erste die Kante schneidende Ebene</param>
        /// <param name="plane2">Die zweite die Kante schneidende Ebene</param>
        /// <returns>Die Gerade</returns>
        public static StraightLine CrossLineBetweenPlanes(Plane plane1, Plane plane2)
        {
            double a, b, c;

            StraightLine result = new StraightLine();
            Vector coordPlane2 = ParameterToCoordinates(plane2);
            Vector rGl = coordPlane2.TransProduct(plane1.PVec);
            Vector vc11 = coordPlane2.TransProduct(plane1.Vec1);
            Vector vc12 = coordPlane2.TransProduct(plane1.Vec2);

            // Substitutes plane1's parametric form into plane2's equation: n2·(P0 + a·Vec1 +
            // b·Vec2) = d2 leaves one linear equation in the two parameters.
            a = coordPlane2.ScalarProduct(plane2.PVec) - (rGl.X1 + rGl.X2 + rGl.X3);
            b = vc11.X1 + vc11.X2 + vc11.X3;
            c = vc12.X1 + vc12.X2 + vc12.X3;

            // Solves for the Vec1 parameter when its coefficient is non-zero; otherwise for the
            // Vec2 parameter. If both are 0 the planes are parallel and the division by c yields
            // infinity or NaN.
            if (b != 0)
            {
                c *= -1;
                c /= b;
                a /= b;
    
                result.P = plane1.PVec + plane1.Vec1 * a;
                result.V = plane1.Vec2 + c * plane1.Vec1;
            }
            else
            {
                a /= c;

                result.P = plane1.PVec + plane1.Vec2 * a;
                result.V = plane1.Vec1;
            }
            
            return result;
        }

		#endregion
	}
}
