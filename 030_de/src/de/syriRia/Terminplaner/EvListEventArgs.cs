/*
 * Carries the single item that EvList's Changed event reports for an Add or Remove.
 */
using System;

namespace de.syriRia.Terminplaner
{
    public class EvListEventArgs<T> : EventArgs
    {
        private T mItem;

        public T Item { get => mItem; set => mItem = value; }

        public EvListEventArgs(T item) : base()
        {
            mItem = item;
        }
    }
}
