/*
 * Orders values by integer priority in a SortedList whose comparer reverses key order, so Dequeue
 * returns the highest priority first. Each priority can hold only one value, because
 * SortedList.Add throws on a duplicate key.
 */
using System.Collections.Generic;

namespace de.syriRia.Common
{
    public class PriorityQueue<T>
    {
        private SortedList<int, T> mContainer;

        public PriorityQueue()
            : this(0)
        { }

        public PriorityQueue(int capacity)
            : this(capacity, new KeyComparer())
        { }
        
        public PriorityQueue(int capacity, KeyComparer comparer)
        {
            mContainer = new SortedList<int, T>(capacity, comparer);
        }

        public bool Empty
        {
            get
            {
                return mContainer.Count == 0;
            }
        }

        public void Clear()
        {
            mContainer.Clear();
        }

        /// <summary>
        /// Linear search over the stored values using default equality.
        /// </summary>
        public bool Contains(T value)
        {
            return mContainer.Values.Contains(value);
        }

        public void Enqueue(T value, int priority)
        {
            mContainer.Add(priority, value);
        }

        /// <summary>
        /// Index 0 holds the largest priority under KeyComparer, e.g. after Enqueue(a, 1) and
        /// Enqueue(b, 5) this returns b; on an empty queue the indexer throws.
        /// </summary>
        public T Dequeue()
        {
            T value = mContainer.Values[0];
            mContainer.RemoveAt(0);
            return value;
        }

        public class KeyComparer : IComparer<int>
        {
            public int Compare(int x, int y)
            { 
                // Negative when x is larger, e.g. Compare(5, 1) is -4, so 5 sorts ahead of 1.
                return y - x;
            }
        }
    }
}
