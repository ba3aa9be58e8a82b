using System;
using System.Windows.Forms;

namespace de.syriRia.Common
{
    /// <summary>
    /// Alle Parameter, die zur Erstellung eines <see cref="MDNode"/> nötig sind.
    /// </summary>
    public sealed class MDNodeParams
    {
        /// <summary>
        /// Zugehörige <see cref="TView"/>.
        /// </summary>
        public readonly TView Owner;
        /// <summary>
        /// der übergeordnete <see cref="MDNode"/>.
        /// </summary>
        public readonly MDNode Parent;
        /// <summary>
        /// der übergeordnete <see cref="MDNodeRoot"/> bzw. die Collection der zu erstellenden <see cref="MDNode"/>.
        /// </summary>
        public readonly MDNodeRoot MDNodeRoot;

        /// <summary>
        /// der zugrunde liegende <see cref="INode"/>.
        /// </summary>
        public INode TNode { get; private set; }
        public void UpdateTNode(INode node)
        {
            TNode = node;
        }

        private MDNodeProperties[] mSharedProperties;
        private int mActiveSharedPropertiesIndex;

        /// <summary>
        /// die ebene im Knotenbaum.
        /// </summary>
        public readonly int Level;

        public MDNodeParams(TView owner, INode tNode, int level, MDNodeRoot root, MDNode parent, MDNodeProperties[] sharedProperties)
        {
            this.Owner = owner;
            this.TNode = tNode;
            this.Level = level;
            this.Parent = parent;
            this.MDNodeRoot = root;

            this.mSharedProperties = sharedProperties;
            // The active index follows the level only when a shared entry exists for it, otherwise
            // entry 0; this dereferences sharedProperties, so a null array throws here.
            this.mActiveSharedPropertiesIndex = level >= 0 && level < this.mSharedProperties.Length ? level : 0;
        }

        public MDNodeProperties[] AllSharedProperties
        {
            get { return this.mSharedProperties; }
        }

        public MDNodeProperties SharedProperties
        {
            get
            {
                if (this.mSharedProperties == null ||
                    this.mActiveSharedPropertiesIndex < 0 ||
                    this.mActiveSharedPropertiesIndex >= this.mSharedProperties.Length)
                {
                    // A null array or out-of-range index yields a fresh default MDNodeProperties,
                    // not a shared one, so changes to it are not kept.
                    return new MDNodeProperties();
                }
                return this.mSharedProperties[this.mActiveSharedPropertiesIndex];
            }
        }

        public int ActiveSharedPropertiesIndex
        {
            set
            {
                // Out-of-range values fall back to 0 rather than throwing; e.g. with 3 entries,
                // setting 5 selects entry 0.
                this.mActiveSharedPropertiesIndex = value >= 0 && value < this.mSharedProperties.Length ? value : 0;
            }
        }

        public int ParentIndex
        {
            // Position of Parent in the root's node list; -1 when Parent is not in it, including
            // when Parent is null.
            get { return this.MDNodeRoot.Nodes.IndexOf(this.Parent); }
        }
    }
}
