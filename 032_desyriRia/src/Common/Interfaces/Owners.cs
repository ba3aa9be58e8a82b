/*
 * List of documents that rejects nulls and holds each document at most once, storing them in an
 * inner List. All members are explicit interface implementations, so callers reach them only
 * through IList<IDocument> or ICollection<IDocument>. Duplicates are handled per path: Insert
 * throws, Add ignores them silently, and the indexer allows re-storing an item only at its own
 * slot.
 */
using System;
using System.Collections.Generic;

namespace de.syriRia.Common.Interfaces
{
    public class Owners : IList<IDocument>
    {
        #region [ Member vars ]
        private List<IDocument> mOwners = new List<IDocument>();
        #endregion

        #region [ IList<IDocument> ]

        int IList<IDocument>.IndexOf(IDocument item)
        {
            return mOwners.IndexOf(item);
        }

        void IList<IDocument>.Insert(int index, IDocument item)
        {
            // Null throws ArgumentOutOfRangeException here, as in the indexer setter and Add.
            if (item == null)
                throw new ArgumentOutOfRangeException("Null Values not allowed.");

            // Duplicates are detected with List.Contains, that is by Equals, before the index is
            // checked.
            if (mOwners.Contains(item))
                throw new InvalidOperationException("Duplicate values are not allowed.");

            mOwners.Insert(index, item);
        }

        void IList<IDocument>.RemoveAt(int index)
        {
            mOwners.RemoveAt(index);
        }

        IDocument IList<IDocument>.this[int index]
        {
            get
            {
                return mOwners[index];
            }
            set
            {
                if (value == null)
                    throw new ArgumentOutOfRangeException("Null Values not allowed.");

                // Example: with [A, B], setting [0] = A succeeds, while setting [0] = B throws
                // because B is held at index 1.
                if (mOwners.Contains(value) && value != mOwners[index])
                    throw new InvalidOperationException("Duplicate values are not allowed.");

                mOwners[index] = value;
            }
        }

        #endregion

        #region [ ICollection<IDocument> ]

        void ICollection<IDocument>.Add(IDocument item)
        {
            if (item == null)
                throw new ArgumentOutOfRangeException("Null Values not allowed.");

            // A duplicate is dropped without error, so Count may stay the same after Add.
            if (!mOwners.Contains(item))
                mOwners.Add(item);
        }

        void ICollection<IDocument>.Clear()
        {
            mOwners.Clear();
        }

        bool ICollection<IDocument>.Contains(IDocument item)
        {
            return mOwners.Contains(item);
        }

        void ICollection<IDocument>.CopyTo(IDocument[] array, int arrayIndex)
        {
            mOwners.CopyTo(array, arrayIndex);
        }

        int ICollection<IDocument>.Count
        {
            get { return mOwners.Count; }
        }

        bool ICollection<IDocument>.IsReadOnly
        {
            get { return false; }
        }

        bool ICollection<IDocument>.Remove(IDocument item)
        {
            return mOwners.Remove(item);
        }

        #endregion


        #region [ IEnumerable<IDocument> ]

        IEnumerator<IDocument> IEnumerable<IDocument>.GetEnumerator()
        {
            // Yields lazily from the inner list; changing the collection mid-enumeration makes
            // List's enumerator throw.
            foreach (IDocument document in mOwners)
                yield return document;
        }

        #endregion

        #region [ System.Collections.IEnumerable ]

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<IDocument>)this).GetEnumerator();
        }

        #endregion
    }
}
