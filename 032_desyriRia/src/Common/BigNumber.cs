using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;

namespace de.syriRia.Common {

    /// <summary>
    /// The BigNumber class is a course to estimate large values with the help of
    /// encode to a base number system through byte array.
    /// </summary>
    public class BigNumber {
        /// <summary>
        /// Holds digits in the given base, most significant digit first, one byte per digit. Digits
        /// therefore must stay below 256.
        /// </summary>
        private byte[] mValue;
        private int mNumberBase;

        /// <summary>
        /// Returns encode value of the byte array with the help of defined NumberBase.
        /// </summary>
        public byte[] Value {
            get {
                if (this.mValue == null)
                    this.mValue = new byte[] { };
                return this.mValue; 
            }
            private set { this.mValue = value; }
        }

        /// <summary>
        /// Returns defined base number value.
        /// </summary>
        public int NumberBase {
            get { return this.mNumberBase; }
            private set { this.mNumberBase = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// Creates a new BigNumber class with the specified numensystem.
        /// </remarks>
        /// <param name="numberBase">defines a numbersystem base </param>
        public BigNumber(int numberBase) {
            this.NumberBase = numberBase;
        }

        /// <summary>
        /// Clears the encoded value and assignes the new value
        /// </summary>
        /// <param name="value">encoded value</param>
        /// <returns></returns>
        public BigNumber Set(byte[] value) {
            // Throws on null. The array is copied so the caller cannot change this number
            // afterwards.
            this.Value = value.Clone() as byte[];
            return this;
        }

        public BigNumber Set(byte[] value, int pos, int len) {
            this.Value = new byte[len];
            for (int i = 0; i < len; i++)
                this.Value[i] = value[pos + i];
            return this;
        }

        /// <summary>
        /// Zero and negative values give an empty digit array.
        /// </summary>
        public BigNumber Set(long value) {
            return this.Set(this.ToNumberBaseValue(value));
        }

        /// <summary>
        /// Adds the new numeric value with the last encoded value and reinserts the encoded value.
        /// </summary>
        /// <param name="value">add end value</param>
        /// <returns></returns>
        public BigNumber Add(long value) {
            return this.Add(this.ToNumberBaseValue(value));
        }

        /// <summary>
        /// Adds the new big number with the last encoded value and reinserts the encoded value.
        /// </summary>
        /// <param name="value">add end value</param>
        /// <returns></returns>
        public BigNumber Add(BigNumber value) {
            return this.Add(value.Value);
        }

        /// <summary>
        /// Adds the new byte array with the last encoded value and reinserts the encoded value.
        /// </summary>
        /// <param name="term">add end value</param>
        /// <returns></returns>
        public BigNumber Add(byte[] term) {
            // Adds digit by digit, aligned from the right. Example in base 10: [9,9] plus [1]
            // gives [1,0,0]. An empty or null term leaves the value unchanged, apart from
            // replacing an empty value with a copy of the term.
            List<byte> result = new List<byte>();
            byte[] left = null;
            byte[] right = null;
            term = term ?? new byte[0];

            // An empty value means zero, so the result is just a copy of the term.
            if (this.Value.Length == 0) {
                this.Value = term.Clone() as byte[];
                return this;
            }
            else if (this.Value.Length < term.Length) {
                left = this.Value;
                right = term;
            }
            else {
                left = term;
                right = this.Value;
            }

            int carry = 0;
            int sum = 0;

            for (int i = 1; i <= left.Length; i++) {
                sum = left[left.Length - i] + right[right.Length - i] + carry;
                result.Insert(0, (byte)(sum % NumberBase));
                carry = sum / this.NumberBase;
            }

            for (int i = left.Length + 1; i <= right.Length; i++) {
                sum = right[right.Length - i] + carry;
                result.Insert(0, (byte)(sum % NumberBase));
                carry = sum / this.NumberBase;
            }

            // The final carry is smaller than the base here, so a single leading digit is enough.
            if (carry > 0) {
                result.Insert(0, (byte)carry);
            }

            this.Value = result.ToArray();

            return this;
        }

        /// <summary>
        /// Divides the last encoded value by the numeric value and reinserts the encoded value.
        /// </summary>
        /// <param name="divider">numeric value</param>
        /// <param name="rest">rest value</param>
        /// <returns></returns>
        public BigNumber Divide(int divider, out int rest) {
            // Long division from the most significant digit. Example in base 10: [1,2,3] divided
            // by 5 gives [2,4] with remainder 3. Leading zeros are skipped, and a value smaller
            // than the divider becomes empty, meaning zero. A divider of zero throws.
            rest = 0;

            List<byte> result = new List<byte>();
            int sum = 0;
            for (int i = 0; i < this.Value.Length; i++) {
                sum = sum * this.NumberBase + this.Value[i];
                if (sum >= divider) {
                    result.Add((byte)(sum / divider));
                    sum = sum % divider;
                }
                else if (result.Count > 0) {
                    result.Add(0);
                }
            }
            rest = sum;
            this.Value = result.ToArray();

            return this;
        }

        /// <summary>
        /// Multiplies the numeric value with the last encoded value and reinsert the encoded value.
        /// </summary>
        /// <param name="factor">numeric value</param>
        /// <returns></returns>
        public BigNumber Multiply(int factor) {
            // Multiplies from the least significant digit. Example in base 10: [4,5] times 3 gives
            // [1,3,5]. A multi-digit carry is written out as extra leading digits.
            List<byte> result = new List<byte>();
            long carry = 0;
            long product = 0;

            for (int i = this.Value.Length - 1; i >= 0; i--) {
                product = this.Value[i] * factor + carry;
                result.Insert(0, (byte)(product % this.NumberBase));
                carry = product / this.NumberBase;
            }

            for (; carry > 0; carry = carry / this.NumberBase) {
                result.Insert(0, (byte)(carry % this.NumberBase));
            }

            this.Value = result.ToArray();

            return this;
        }

        /// <summary>
        /// Example in base 16: 300 gives [1,2,12].
        /// </summary>
        private byte[] ToNumberBaseValue(long value) {
            List<byte> result = new List<byte>();
            for (; value > 0; value = value / this.NumberBase) {
                result.Insert(0, (byte)(value % this.NumberBase));
            }
            return result.ToArray();
        }

        /// <summary>
        /// The hash covers the raw digits, including leading zeros, and ignores the base. Equals
        /// ignores leading zeros, so numbers that compare equal can still hash differently.
        /// </summary>
        public override int GetHashCode() {
            return (int)Crc32.ComputeCRC32(this.Value);
        }

        private bool IsNumber(object value) {
            IConvertible value2 = value as IConvertible;
            return value2 != null && (value2.GetTypeCode() >= TypeCode.SByte && value2.GetTypeCode() <= TypeCode.Int64);
        }

        /// <summary>
        /// Compares digits with leading zeros ignored. A BigNumber must have the same base. A byte
        /// array is taken as digits in this number's base, and an integer is converted to this
        /// number's base.
        /// </summary>
        public override bool Equals(object obj) {
            byte[] value2 = null;

            // painfull type check
            if (!(obj is BigNumber) && !(obj is byte[]) && !IsNumber(obj))
                return false;

            if (obj is BigNumber) {
                BigNumber value = obj as BigNumber;
                if (this.NumberBase != value.NumberBase)
                    return false;
                value2 = value.Value;
            }
            else if (obj is byte[]) {
                value2 = obj as byte[];
            }
            else if (IsNumber(obj)) {
                value2 = ToNumberBaseValue(Convert.ToInt64(obj));
            }

            // get nulls of value
            int myNull = 0;
            for (int i = 0; i < this.Value.Length; i++)
                if (this.Value[i] != 0)
                    break;
                else myNull++;

            // get nulls of value2
            int valueNull = 0;
            for (int i = 0; i < value2.Length; i++)
                if (value2[i] != 0)
                    break;
                else valueNull++;

            // Both lengths here exclude leading zeros.
            if (this.Value.Length - myNull != value2.Length - valueNull)
                return false;

            for (int i = 0; i < this.Value.Length - myNull; i++) {
                if (this.Value[myNull + i] != value2[valueNull + i])
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Stellt die Werteinhalte der BigNumber-Instanz in verständlicher Form als Text bereit.
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            string divider = "";

            builder.Append("BASE=").Append(this.NumberBase).Append(" : ");
            foreach (byte value in this.Value) {
                builder.Append(divider).Append(value.ToString());
                divider = ", ";
            }
            builder.Append("");

            return builder.ToString();
        }

        /// <summary>
        /// Treats both arrays as base-256 digits. a must not be null.
        /// </summary>
        public static bool Equals(byte[] a, byte[] b) {
            return new BigNumber(256).Set(a).Equals(b);
        }

        /// <summary>
        /// Returns a new random big number
        /// </summary>
        /// <param name="rd">Random object</param>
        /// <returns></returns>
        public static BigNumber RandomNumber(Random rd) {
            return RandomNumber(rd, 0, 0);
        }

        /// <summary>
        /// A length or base of 0 picks a random one. The digits are drawn with an exclusive upper
        /// bound of numberBase - 1, so the highest digit never occurs.
        /// </summary>
        public static BigNumber RandomNumber(Random rd, int numberBase, int length) {
            length = length == 0 ? rd.Next(1, 20) : length;
            numberBase = numberBase == 0 ? rd.Next(2, 256) : numberBase;

            BigNumber value = new BigNumber(numberBase);
            byte[] bytes = new byte[length];
            for (int i = 0; i < length; i++)
                bytes[i] = (byte)rd.Next(0, numberBase - 1);

            value.Add(bytes);

            return value;
        }

        /// <summary>
        /// Checks that dividing, multiplying back and adding the remainder gives the original
        /// digits. Failures are only traced.
        /// </summary>
        private static bool TestSingle(Random rd) {
            int i = rd.Next(1, 256);
            int rest = 0;

            BigNumber val1 = RandomNumber(rd);
            byte[] b1 = val1.Value.Clone() as byte[];

            val1.Divide(i, out rest);
            val1.Multiply(i);
            // The remainder is smaller than the divider, which is at most 255, so the byte cast
            // loses nothing.
            val1.Add((byte)rest);

            if (val1.Equals(b1) == false) {
                Trace.WriteLine(String.Format("ERROR: Divider={0}  Number {1}", i, val1.ToString()));
                Application.DoEvents();
                return false;
            }

            return true;
        }

        public static void Test(int courses) {
            Random rd = new Random(DateTime.Now.Millisecond);

            for (int i = 0; i < courses; i++) {
                TestSingle(rd);

                if (i % 1000 == 0) {
                    Application.DoEvents();
                }
            }
        }
    }
}
