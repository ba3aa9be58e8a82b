/*
 * Keeps IDirtyValue wrappers by key and can link further lists of the same kind as child lists.
 * ResetAll, Validate and Clear walk the child lists first and then act on this list's own entries,
 * so a whole tree is handled from its root. Key lookups, Count, Remove, GetValueWrapper and
 * enumeration cover only this list's own entries. Validate reports true only when no entry
 * anywhere in the tree is dirty.
 */
using System.Collections.Generic;

namespace de.syriRia.Common
{
    public class DirtyValueList<K> : IDictionary<K, IDirtyValue>
    {
        private Dictionary<K, IDirtyValue> mList = new Dictionary<K, IDirtyValue>();

        /// <summary>
        /// Child lists in the order AddList appended them; only ResetAll, Validate and Clear reach
        /// into them.
        /// </summary>
        private LinkedList<DirtyValueList<K>> mSubLists = new LinkedList<DirtyValueList<K>>();

        public void ResetAll()
        {
            foreach (DirtyValueList<K> list in mSubLists)
                list.ResetAll();

            foreach (KeyValuePair<K, IDirtyValue> kvp in mList)
                kvp.Value.Reset();
        }

        /// <summary>
        /// Stops at the first dirty value, checking child lists depth-first before its own entries;
        /// an empty tree counts as valid.
        /// </summary>
        public bool Validate()
        {
            foreach (DirtyValueList<K> list in mSubLists)
                if (!list.Validate())
                    return false;
            
            foreach (KeyValuePair<K, IDirtyValue> kvp in mList)
                if (kvp.Value.IsDirty)
                    return false;

            return true;
        }

        /// <summary>
        /// Finds an entry by the object it wraps (Dest) rather than by key, using a linear scan
        /// with Dest's Equals, and returns null when nothing matches.
        /// </summary>
        public IDirtyValue GetValueWrapper(object o)
        {
            foreach (KeyValuePair<K, IDirtyValue> kvp in mList)
                if (kvp.Value.Dest.Equals(o))
                    return kvp.Value;

            return null;
        }

        /// <summary>
        /// Returns false both for an unknown object and for a clean one, so the result alone does
        /// not tell them apart.
        /// </summary>
        public bool CheckSpecificObject(object o)
        {
            IDirtyValue obj = GetValueWrapper(o);

            if (obj == null)
                return false;

            return obj.IsDirty;
        }

        public void AddList(DirtyValueList<K> list)
        {
            mSubLists.AddLast(list);
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key; the indexer setter replaces an existing entry
        /// instead.
        /// </summary>
        public void Add(K key, IDirtyValue value)
        {
            mList.Add(key, value);
        }

        public bool ContainsKey(K key)
        {
            return mList.ContainsKey(key);
        }

        public ICollection<K> Keys
        {
            get
            {
                return mList.Keys;
            }
        }

        public bool Remove(K key)
        {
            return mList.Remove(key);
        }

        public bool TryGetValue(K key, out IDirtyValue value)
        {
            return mList.TryGetValue(key, out value);
        }

        public ICollection<IDirtyValue> Values
        {
            get
            {
                return mList.Values;
            }
        }

        public IDirtyValue this[K key]
        {
            get
            {
                return mList[key];
            }
            set
            {
                mList[key] = value;
            }
        }

        public void Add(KeyValuePair<K, IDirtyValue> item)
        {
            Add(item.Key, item.Value);
        }

        public bool Contains(KeyValuePair<K, IDirtyValue> item)
        {
            return false;
        }

        public void CopyTo(KeyValuePair<K, IDirtyValue>[] array, int arrayIndex)
        {
        }

        System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<K, IDirtyValue>> System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<K, IDirtyValue>>.GetEnumerator()
        {
            return mList.GetEnumerator();
        }

        /// <summary>
        /// Empties the child lists' entries too, but the links to the child lists themselves stay
        /// in place.
        /// </summary>
        public void Clear()
        {
            foreach (DirtyValueList<K> list in mSubLists)
                list.Clear();
            
            mList.Clear();
        }

        /// <summary>
        /// Counts only this list's own entries, not those held by child lists.
        /// </summary>
        public int Count
        {
            get
            {
                return mList.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Removes by key alone; the value in the pair is not compared.
        /// </summary>
        public bool Remove(KeyValuePair<K, IDirtyValue> item)
        {
            if (mList.ContainsKey(item.Key))
                return mList.Remove(item.Key);

            return false;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return mList.GetEnumerator();
        }
    }
}
