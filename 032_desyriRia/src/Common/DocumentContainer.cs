/*
 * Defines an abstract indexed collection that subclasses complete by implementing Count, Name and
 * GetItem. Load is an optional hook, and IsDataAvailable defaults to true. Enumeration is built
 * only on Count and GetItem. Two events report per-item progress, carrying the index and value in
 * RequestProgressEventArgs, and completion; subclasses raise them through the protected Fire
 * methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace de.syriRia.Common
{
    #region RequestProgressEventArgs

    public class RequestProgressEventArgs<T> : EventArgs
    {
        private int mIndex;
        private T mVaue;

        public int Index
        {
            get { return mIndex; }
            set { mIndex = value; }
        }

        public T Value
        {
            get { return mVaue; }
            set { mVaue = value; }
        }

        public RequestProgressEventArgs(int index, T value)
        {
            Index = index;
            Value = value;
        }
    }
    #endregion
  
    
    public abstract class DocumentContainer<T> : IEnumerable<T>
    {
        public abstract int Count { get; }
        public abstract string Name { get; }

        public abstract T GetItem(int number);

        public virtual bool IsDataAvailable
        {
            get { return true; }
        }

        public virtual void Load()
        {
        }

        public virtual void Load(object state)
        {
        }

        public event EventHandler<EventArgs> RequestCompleted;
        public event EventHandler<RequestProgressEventArgs<T>> RequestProgress;

        /// <summary>
        /// Raises the event only when at least one handler is subscribed.
        /// </summary>
        protected void FireRequestCompleted(object sender, EventArgs args)
        {
            if (this.RequestCompleted != null)
            {
                RequestCompleted(sender, args);
            }
        }

        protected void FireRequestProgress(object sender, RequestProgressEventArgs<T> args)
        {
            if (this.RequestProgress != null)
            {
                RequestProgress(sender, args);
            }
        }

        /// <summary>
        /// Count is read again on each step and items are fetched lazily through GetItem, so
        /// changes to Count during enumeration change how far it runs.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return GetItem(i);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
