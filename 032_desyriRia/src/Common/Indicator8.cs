/*
 * Indicator8 keeps up to eight members (indices 0 to 7) as bits of a single byte, with bit i set
 * when member i is present. Members come from the constructor or from an implicit int conversion,
 * and both reject any index outside 0..7. The | and & operators combine masks, ~ inverts them, and
 * < and > test whether one set is contained in the other.
 */
using System;
using System.Text;

namespace de.syriRia.Common
{
    /// <summary>
    /// Eine 8-stellige BitMask. Mit Laufzeitprüfung ob Parameter über oder unter 7 liegen.
    /// </summary>
    [Serializable]
    public struct Indicator8
    {
        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="members">Indeces die mit true belegt sind, werden gegebenenfalls auf die Maske addiert</param>
        public Indicator8(params int[] members)
        {
            // The struct field must be assigned before the loop can OR into it; with no members
            // the mask stays 0, the empty set.
            mMask = 0;
            foreach (var item in members)
            {
                if (item < 0 || item > 7)
                    throw new ArgumentException(string.Format("Member must be between {0} and {1}, but it is {2}.", 0, 7, item));
                // Each index sets its own bit, so members 0 and 3 give 1 | 8 = 9; a repeated index
                // changes nothing.
                mMask |= (byte)(1 << item);
            }
        }

        private static Indicator8 NewFromMembers(params int[] members)
        {
            return new Indicator8(members);
        }
        /// <summary>
        /// Takes a raw byte with no range check, which is fine because every one of the 8 bits is a
        /// valid member.
        /// </summary>
        private static Indicator8 NewFromMask(byte mask)
        {
            Indicator8 ind = new Indicator8();
            ind.mMask = mask;
            return ind;
        }


        private byte mMask;


        /// <summary>
        /// Implicitly sets the member with the given index if the index is in range.
        /// </summary>
        /// <param name="member"></param>
        /// <returns>Indicator8 with the given member set if range-test successed.</returns>
        public static implicit operator Indicator8(int member)
        {
            return NewFromMembers(member);
        }


        public static bool operator <(Indicator8 left, Indicator8 right)
        {
            // True when every bit of left is also in right, i.e. left is a subset: left {1} = 2
            // and right {1,3} = 10 give 2 & 10 = 2, so true. Equal masks make both < and > true,
            // and an empty left is a subset of anything.
            return (left.mMask & right.mMask) == left.mMask;
        }
        public static bool operator <(int left, Indicator8 right)
        {
            Indicator8 l = new Indicator8(left);
            return (l.mMask & right.mMask) == l.mMask;
        }
        public static bool operator >(int left, Indicator8 right)
        {
            Indicator8 l = new Indicator8(left);
            // The single-member left contains right only when right is empty or is exactly that
            // member.
            return (l.mMask & right.mMask) == right.mMask;
        }

        public static bool operator >(Indicator8 left, Indicator8 right)
        {
            return (left.mMask & right.mMask) == right.mMask;
        }

        public static bool operator >(Indicator8 left, int right)
        {
            Indicator8 r = new Indicator8(right);
            return (left.mMask & r.mMask) == r.mMask;
        }

        public static bool operator <(Indicator8 left, int right)
        {
            Indicator8 r = new Indicator8(right);
            return (left.mMask & r.mMask) == left.mMask;
        }

        public static Indicator8 operator |(Indicator8 left, Indicator8 right)
        {
            return NewFromMask((byte)(left.mMask | right.mMask));
        }



        public static Indicator8 operator |(Indicator8 left, int right)
        {
            // The int goes through the range check, so an index outside 0..7 throws
            // ArgumentException here rather than being ignored.
            Indicator8 cR = NewFromMembers(right);
            return NewFromMask((byte)(left.mMask | cR.mMask));
        }

        public static Indicator8 operator &(Indicator8 left, Indicator8 right)
        {
            return NewFromMask((byte)(left.mMask & right.mMask));
        }

        public static Indicator8 operator &(Indicator8 left, int right)
        {
            Indicator8 cR = NewFromMembers(right);
            return NewFromMask((byte)(left.mMask & cR.mMask));
        }

        public static Indicator8 operator ~(Indicator8 left)
        {
            // Inverts all eight bits, so {0,3} (9) becomes 246, every member except 0 and 3.
            return NewFromMask((byte)(~left.mMask));
        }

        public static bool operator ==(Indicator8 left, Indicator8 right)
        {
            return left.mMask == right.mMask;
        }
        public static bool operator !=(Indicator8 left, Indicator8 right)
        {
            return left.mMask != right.mMask;
        }

        public override bool Equals(object obj)
        {
            if (obj is Indicator8)
                return this.mMask.Equals(((Indicator8)obj).mMask);

            // A boxed int is not an Indicator8, so Equals(3) is false even though the implicit
            // conversion would accept 3.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return mMask.GetHashCode();
        }


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            string sep = "";
            // Member 0 is printed first, so mask 9 gives "[10010000]".
            for (int i = 0; i < 8; i++)
            {
                if ((this.mMask >> i & 1) == 1)
                {
                    sb.Append(sep).Append("1");
                }
                else
                {
                    sb.Append(sep).Append("0");
                }
            }
            sb.Append("]");
            return sb.ToString();
        }
    }

}
