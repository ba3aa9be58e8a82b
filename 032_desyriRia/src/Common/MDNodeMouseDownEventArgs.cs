/*
 * Wraps a mouse-down event's MouseEventArgs together with a drag-drop effect that starts as None.
 */
using System;
using System.Windows.Forms;

namespace de.syriRia.Common
{
    public class MDNodeMouseDownEventArgs : EventArgs<MouseEventArgs, DragDropEffects>
    {
        public MDNodeMouseDownEventArgs(MouseEventArgs e)
            : base(e, DragDropEffects.None)
        {

        }
    }
}
