/*
 * Abstract factory for MDNode objects: subclasses must implement Create, and may override how a
 * node's children are counted and fetched.
 */
using System.Windows.Forms;

namespace de.syriRia.Common
{
    public abstract class MDNodeCreator
    {
        public abstract MDNode Create(MDNodeParams param);
        public virtual int GetChildrenCount(INode node)
        {
            return node.Count;
        }
        /// <param name="node">Parent-Knoten</param>
        public virtual INode GetChild(INode node, int index)
        {
            return node[index];
        }

        /// <summary>
        /// The default does nothing, so overriding is optional.
        /// </summary>
        public virtual void InitToolbar(TViewLine line, TView view)
        {

        }
    }
}
