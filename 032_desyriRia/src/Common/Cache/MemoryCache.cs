/*
 * Maps keys to objects through weak references, so an entry's object can be reclaimed by the
 * garbage collector at any time. Set and Add both go through Put. Put replaces an existing key,
 * raising ItemBeforeSet and ItemAfterSet, or adds a new one, raising ItemAdded. It then runs
 * Clean, which drops every entry whose target is gone and raises ItemRemoved for each. Get returns
 * null for a missing or collected item and silently removes a collected entry. All dictionary
 * changes happen under mSync, and event handlers run synchronously while that lock is held.
 */
using System;
using System.Collections.Generic;

namespace de.syriRia.Common.Cache
{
    public class MemoryCache<TKey, T> : ICache<TKey, T>, IDisposable where T : class
    {
        protected Dictionary<TKey, WeakReference> mCache = new Dictionary<TKey, WeakReference>();

        private readonly object mSync = new object();

        public event EventHandler<EventArgs<TKey>> ItemRemoved;

        public event EventHandler<EventArgs<TKey>> ItemAdded;

        public event EventHandler<EventArgs<TKey>> ItemAfterSet;

        public event EventHandler<EventArgs<TKey>> ItemBeforeSet;

        public event EventHandler ListCleared;

        public void Set(TKey key, T item)
        {
            Put(key, item, false);
        }

        public void Add(TKey key, T item)
        {
            Put(key, item, true);
        }

        private void Put(TKey key, T item, bool create)
        {
            // A null item is ignored: nothing is stored, replaced or removed, and no event fires.
            if (item != null)
            {
                WeakReference weakRef = new WeakReference(item);

                lock (mSync)
                {
                    if (mCache.ContainsKey(key))
                    {
                        OnItemBeforeSet(new EventArgs<TKey>(key));

                        mCache[key] = weakRef;

                        OnItemAfterSet(new EventArgs<TKey>(key));
                    }
                    else
                    {
                        mCache.Add(key, weakRef);

                        OnItemAdded(new EventArgs<TKey>(key));
                    }

                    // Clean takes mSync again, which works because a lock is reentrant on the same
                    // thread.
                    this.Clean();
                }
            }
        }

        public T Get(TKey key)
        {
            T item = null;

            lock (mSync)
            {
                if (mCache.ContainsKey(key))
                {
                    WeakReference weakRef = mCache[key];

                    // Target becomes null once the object has been collected; the stale key is
                    // removed here without raising ItemRemoved.
                    item = (T)weakRef.Target;

                    if (item == null)
                        mCache.Remove(key);

                }

            }

            return item;
        }

        public void Remove(TKey key)
        {
            lock (mSync)
            {
                if (mCache.Remove(key))
                {
                    OnItemRemoved(new EventArgs<TKey>(key));
                }
            }
        }

        private void Clean()
        {
            lock (mSync)
            {
                Queue<TKey> cleanup = new Queue<TKey>();

                foreach (KeyValuePair<TKey, WeakReference> item in mCache)
                {
                    if (item.Value.Target == null)
                        cleanup.Enqueue(item.Key);
                }

                // Keys are queued first because removing from the dictionary inside the foreach
                // would invalidate the enumerator.
                while (cleanup.Count > 0)
                    this.Remove(cleanup.Dequeue());
            }
        }

        public void Clear()
        {
            lock (mSync)
            {
                this.mCache.Clear();
                // The dictionary is replaced while the lock is held.
                this.mCache = new Dictionary<TKey, WeakReference>();
            }

            // ListCleared fires after the lock is released, and no ItemRemoved fires for the
            // cleared keys.
            this.OnListCleared(new EventArgs());
        }

        /// <summary>
        /// Also true for a key whose target was already collected, until Get or a later Put removes
        /// that entry.
        /// </summary>
        public bool Contains(TKey key)
        {
            lock (mSync)
            {
                return this.mCache.ContainsKey(key);
            }
        }

        /// <summary>
        /// Includes entries whose targets were collected but not yet removed by Get or Clean.
        /// </summary>
        public long Count
        {
            get { return this.mCache.Count; }
        }

        private void OnItemRemoved(EventArgs<TKey> e)
        {
            if (this.ItemRemoved != null)
                this.ItemRemoved(this, e);
        }

        private void OnItemAdded(EventArgs<TKey> e)
        {
            if (this.ItemAdded != null)
                this.ItemAdded(this, e);
        }

        private void OnItemBeforeSet(EventArgs<TKey> e)
        {
            if (this.ItemBeforeSet != null)
                this.ItemBeforeSet(this, e);
        }

        private void OnItemAfterSet(EventArgs<TKey> e)
        {
            if (this.ItemAfterSet != null)
                this.ItemAfterSet(this, e);
        }

        private void OnListCleared(EventArgs e)
        {
            if (this.ListCleared != null)
                this.ListCleared(this, e);
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
