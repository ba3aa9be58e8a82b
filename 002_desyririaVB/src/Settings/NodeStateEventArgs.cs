/*
 * Read-only event data that pairs whether an action is allowed with the selected item's holder.
 * The holder is null when no single item is selected.
 */
using System;
using de.syriria.VB.Settings;

namespace de.syriria.VB.Settings
{
    public class NodeStateEventArgs : EventArgs
    {
        private bool mActionAllowed;
        private ExtendedMenuItemHolder mNodeInformation;

        public NodeStateEventArgs(bool actionAllowed, ExtendedMenuItemHolder nodeData)
        {
            mActionAllowed = actionAllowed;
            mNodeInformation = nodeData;
        }

        public bool ActionAllowed
        {
            get { return mActionAllowed; }
        }

        public ExtendedMenuItemHolder NodeInformation
        {
            get { return mNodeInformation; }
        }
    }
}
