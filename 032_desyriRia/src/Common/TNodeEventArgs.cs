/*
 * Event arguments carrying an INode, which is passed to the base class, plus one extra value of
 * type T1.
 */
using System;
using System.Windows.Forms;

namespace de.syriRia.Common
{
    [Serializable()]
    public class TNodeEventArgs<T1> : TNodeEventArgs
    {
        public T1 Value;

        public TNodeEventArgs(INode node, T1 t)
            : base(node)
        {
            this.Value = t;
        }
    }
}
