/*
 * Static comparison helpers built on CompareTo and on case-insensitive string comparison in the
 * current culture; each returns a bool except InvCompare, which returns an int.
 */
using System;

namespace de.syriRia.Common.Functional
{
    public static class Functions
    {
        public static bool Compare<T>(T a, T b) where T : IComparable<T>
        {
            return a.CompareTo(b) == 0;
        }

        public static bool CompareI(string a, string b)
        {
            return string.Compare(a, b, true, System.Globalization.CultureInfo.CurrentCulture) == 0;
        }

        public static bool Greater<T>(T a, T b) where T : IComparable<T>
        {
            return a.CompareTo(b) > 0;
        }

        public static bool Less<T>(T a, T b) where T : IComparable<T>
        {
            return a.CompareTo(b) < 0;
        }

        /// <summary>
        /// Returns b minus a, so larger values sort first: InvCompare(3, 7) gives 4, placing 7
        /// before 3.
        /// </summary>
        public static int InvCompare(int a, int b)
        {
            return  b - a;
        }
    }
}
