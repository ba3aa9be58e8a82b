/*
 * Holds a closed interval whose setters reorder the bounds whenever a new value would put the
 * minimum above the maximum.
 */
using System;

namespace de.syriRia.Common.Functional
{
    [Serializable]
    public class Range<T> where T : IComparable
    {
        private T mMin;
        private T mMax;

        /// <summary>
        /// mMin is set directly and Max goes through its setter, which swaps when needed: Range(5,
        /// 2) stores 5, then 2 is not above 5, so the bounds become 2 and 5.
        /// </summary>
        public Range(T min, T max)
        {
            mMin = min;
            Max = max;
        }

        public T Min
        {
            get { return mMin; }
            set
            {
                mMin = value;
                if (mMin.CompareTo(mMax) > 0)
                    Utility.Swap(ref mMin, ref mMax);
            }
        }

        public T Max
        {
            get { return mMax; }
            set
            {
                mMax = value;
                if (mMax.CompareTo(mMin) < 1)
                    Utility.Swap(ref mMin, ref mMax);
            }
        }

        public bool InRange(T value)
        {
            return Min.CompareTo(value) <= 0 && Max.CompareTo(value) >= 0;
        }
    }
}
