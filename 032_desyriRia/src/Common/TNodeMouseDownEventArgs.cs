/*
 * Mouse-down event arguments for an INode that add a public, writable drag-drop effect,
 * initialised to None.
 */
using System.Windows.Forms;

namespace de.syriRia.Common
{
    public class TNodeMouseDownEventArgs : TNodeMouseEventArgs
    {
        public DragDropEffects DragDropEffects = DragDropEffects.None;

        public TNodeMouseDownEventArgs(INode node, MouseEventArgs e)
            : base(node, e)
        {
        }
    }
}
