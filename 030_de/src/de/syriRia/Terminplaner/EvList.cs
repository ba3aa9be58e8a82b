/*
 * Adds a Changed event to List<T> that fires after each Add or Remove made through an EvList
 * reference, passing the item concerned.
 */
using System;
using System.Collections.Generic;

namespace de.syriRia.Terminplaner
{
    public class EvList<T> : List<T>
    {
        public event EventHandler<EvListEventArgs<T>> Changed;

        public EvList() : base() { }

        public EvList(IEnumerable<T> collection) : base(collection) { }

        /// <summary>
        /// Because new only hides List&lt;T&gt;.Add, a call through a List&lt;T&gt; or
        /// IList&lt;T&gt; reference raises no event.
        /// </summary>
        public new void Add(T item)
        {
            base.Add(item);
            RaiseOnChanged(new EvListEventArgs<T>(item));
        }

        public new void Remove(T item)
        {
            // The event fires even when the item was absent and nothing was removed.
            base.Remove(item);
            RaiseOnChanged(new EvListEventArgs<T>(item));
        }

        protected virtual void RaiseOnChanged(EvListEventArgs<T> e)
        {
            Changed?.Invoke(this, e);
        }
    }
}
