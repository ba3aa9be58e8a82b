/*
 * Carries the item that became selected to the handlers of a selection-change event.
 */
using System;

namespace de.syriRia.Common
{
    public class SelectedItemChangedEventArgs : EventArgs
    {
        public IFilmItem Item;

        public SelectedItemChangedEventArgs(IFilmItem item)
            : base()
        {
            Item = item;
        }
    }
}
