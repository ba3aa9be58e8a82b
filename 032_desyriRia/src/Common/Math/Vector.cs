using System;

namespace de.syriRia.Common.Math
{
	/// <summary>
	/// Vector mit 3 Komponenten
	/// </summary>
	public class Vector : ICloneable
	{

		#region Variablen

		/// <summary>
		/// Backing store for the three components; always length 3, so the indexer only accepts 0,
		/// 1 and 2 and throws IndexOutOfRangeException otherwise.
		/// </summary>
		private double[] mArray;

		#endregion

		#region Properties

		public double X1
		{
			get
			{
                return mArray[0];
			}
			set
			{
                mArray[0] = value;
			}
		}

		public double X2
		{
			get
			{
                return mArray[1];
			}
			set
			{
                mArray[1] = value;
			}
		}

		public double X3
		{
			get
			{
                return mArray[2];
			}
			set
			{
                mArray[2] = value;
			}
		}

		public double this[int index]
		{
			get
			{
				return mArray[index];
			}
			set
			{
                mArray[index] = value;
			}
		}

		#endregion
	
		#region Konstruktoren

		/// <summary>
		/// Konstruktor
		/// Nullvektor
		/// </summary>
		public Vector()
		{
            mArray = new double[3];

			X1 = 0.0;
			X2 = 0.0;
			X3 = 0.0;
		}

        /// <summary>
        /// Konstruktor
        /// Vektor aus den 3 Komponenten
        /// </summary>
        public Vector(double a1, double a2, double a3)
        {
            mArray = new double[3];

            this.X1 = a1;
            this.X2 = a2;
            this.X3 = a3;
        }

		#endregion

		#region Operatoren

		/// <summary>
		/// Kopie eines Vektors
		/// </summary>
		public static Vector operator +(Vector v)
		{
			return new Vector(v.X1,v.X2,v.X3);
		}

		/// <summary>
		/// Negation eines Vektors
		/// </summary>
		public static Vector operator -(Vector v)
		{
			return new Vector(-v.X1,-v.X2,-v.X3);
		}

		/// <summary>
		/// Addition von 2 Vektoren
		/// </summary>
		public static Vector operator +(Vector v1, Vector v2)
		{
            return new Vector((double)(v1.X1 + v2.X1), (double)(v1.X2 + v2.X2), (double)(v1.X3 + v2.X3));
		}

		/// <summary>
		/// Subtraktion von 2 Vektoren
		/// </summary>
		public static Vector operator -(Vector v1, Vector v2)
		{
            return new Vector((double)(v1.X1 - v2.X1), (double)(v1.X2 - v2.X2), (double)(v1.X3 - v2.X3));
		}

		/// <summary>
		/// Kreuzprodukt 2er Vektoren
		/// </summary>
		public static Vector operator *(Vector v1, Vector v2)
		{
            // Cross product, not a scalar or element-wise product. Example: (1,0,0)*(0,1,0) =
            // (0,0,1); swapping the operands flips the sign.
            return new Vector((v1.X2 * v2.X3 - v1.X3 * v2.X2), 
            -(v1.X1 * v2.X3 - v1.X3 * v2.X1), 
            (v1.X1 * v2.X2 - v1.X2 * v2.X1));
		}

		/// <summary>
		/// Multiplikation Zahl und Vektor
		/// </summary>
		public static Vector operator *(double a, Vector v)
		{
            return new Vector(a * v.X1, a * v.X2, a * v.X3);
		}

		/// <summary>
		/// Multiplikation Vektor und Zahl
		/// </summary>
		public static Vector operator *(Vector v, double a)
		{
			return a * v;
		}

        /// <summary>
        /// Vergleicht Zahl und Vektor
        /// </summary>
        public static bool operator < (double a, Vector v)
        {
            // All ordering operators against a double compare the vector's Length, so v < 1.0
            // means the vector is shorter than 1.
            return a < v.Length;
        }

        /// <summary>
        /// Vergleicht Vektor und Zahl 
        /// </summary>
        public static bool operator < (Vector v, double a)
        {
            return v.Length < a;
        }

        /// <summary>
        /// Vergleicht Zahl und Vekotor
        /// </summary>
        public static bool operator > (double a, Vector v)
        {
            return a > v.Length;
        }

        /// <summary>
        /// Vergleicht Vektor und Zahl
        /// </summary>
        public static bool operator > (Vector v, double a)
        {
            return v.Length > a;
        }

        /// <summary>
        /// Vergleicht Zahl und Vektor
        /// </summary>
        public static bool operator == (double a, Vector v)
        {
            // Exact floating-point equality of the length with a; (3,4,0) == 5.0 is true, but
            // results of arithmetic may miss by rounding.
            return a == v.Length;
        }

        /// <summary>
        /// Vergleicht Vektor und Zahl
        /// </summary>
        public static bool operator == (Vector v, double a)
        {
            return a == v;
        }

        /// <summary>
        /// Vergleicht Zahl und Vektor
        /// </summary>
        public static bool operator != (double a, Vector v)
        {
            return !(a == v);
        }

        /// <summary>
        /// Vergleicht Vektor und Zahl
        /// </summary>
        public static bool operator != (Vector v, double a)
        {
            return !(v == a);
        }

        /// <summary>
        /// Vergleicht Zahl und Vektor
        /// </summary>
        public static bool operator <=(double a, Vector v)
        {
            return !(a > v);
        }

        /// <summary>
        /// Vergleicht Vektor und Zahl
        /// </summary>
        public static bool operator <=(Vector v, double a)
        {
            return !(v > a);
        }

        /// <summary>
        /// Vergleicht Zahl und Vektor
        /// </summary>
        public static bool operator >=(double a, Vector v)
        {
            return !(a < v);
        }

        /// <summary>
        /// Vergleicht Vektor und Zahl
        /// </summary>
        public static bool operator >=(Vector v, double a)
        {
            return !(v < a);
        }

		#endregion

		#region Methoden

		/// <summary>
		/// Länge des Vektors
		/// </summary>
		public double Length
		{
			get
			{
				return System.Math.Sqrt(this.ScalarProduct(this));
			}
		}

		/// <summary>
		/// Skalarprodukt von 2 Vektoren
		/// </summary>
		public static double ScalarProduct(Vector v1, Vector v2)
		{
			return v1.X1 * v2.X1 + v1.X2 * v2.X2 + v1.X3 * v2.X3;
		}

        public double ScalarProduct(Vector vec)
        {
            return ScalarProduct(this, vec);
        }

        /// <summary>
        /// Component-wise product, for example (1,2,3) and (4,5,6) give (4,10,18); summing its
        /// components afterwards gives the scalar product.
        /// </summary>
        public Vector TransProduct(Vector lineVector)
        {
            return new Vector(X1 * lineVector.X1, X2 * lineVector.X2, X3 * lineVector.X3);
        }

		/// <summary>
		/// Winkel zwischen 2 Vektoren
		/// </summary>
		public static double Angle(Vector v1,Vector v2)
		{
            int accuracy = 10;

            // Rounding the cosine to 10 digits keeps float noise such as 1.0000000000000002 from
            // pushing Acos out of [-1,1] and returning NaN; the factor converts radians to degrees
            // (pi/2 gives 90). A zero-length vector still yields NaN.
            return 57.29577951308232 * System.Math.Acos((System.Math.Round(ScalarProduct(v1, v2) / (v1.Length * v2.Length), accuracy)));
		}

		/// <summary>
		/// Richtungswinkel zwischen 2 Vektoren
		/// </summary>
		public double Angle(Vector v)
		{
			return Angle(this,v);
		}

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Equals and GetHashCode stay reference-based; two vectors with equal components are not
        /// Equals to each other.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

		/// <summary>
		/// Ausgabe als String
		/// </summary>
		public override string ToString()
		{
			// Uses the current culture's number format, so the decimal separator can differ
			// between machines.
			return "{" + X1.ToString()+";"+X2.ToString()+";"+X3.ToString()+"}";
		}

        /// <summary>
        /// Returns a new array, so changing it does not alter this vector.
        /// </summary>
        public double[] ToArray()
        {
            return new double[3] { this[0], this[1], this[2] };
        }

        /// <summary>
        /// Kopiert eine Instanz
        /// </summary>
        /// <returns>Die Kopie</returns>
        public object Clone()
        {
           return new Vector(X1, X2, X3);
        }

        #endregion
    }
}
