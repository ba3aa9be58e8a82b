using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace de.syriRia.Common {
    /// <summary>
    /// Non-generic TNode2 Tree Node base class. Basically a wrapper class for object with a TreeNode data structure.
    /// </summary>
    /// <seealso href="http://en.wikipedia.org/wiki/Composite_pattern">Compositve Pattern</seealso>
    [Serializable]
    public class TNode2 : INode, IList<INode>, ICollection<INode>, IEnumerable<INode>, System.Collections.IEnumerable, ICloneable, IEquatable<INode>, IEqualityComparer<INode>, ISerializable {

        /// <summary>
        /// Kept in step with the children lists by Add, Insert, Remove, Clear and the indexer.
        /// </summary>
        protected INode mParent;        // backref to parent node
        protected string mDisplayName;

        /// <summary>
        /// Allocates a new TNode.
        /// </summary>
        public TNode2() : this(Guid.NewGuid()) {
        }

        #region PROPERTIES

        /// <summary>
        /// Not serialized, so a deserialized node holds no comparison until Sort is called again.
        /// </summary>
        [NonSerialized]
        private Comparison<INode> mComparison;

        protected bool IsClone { get; set; }

        /// <summary>
        /// Identity of the node: Equals, Find and Remove by key all compare against this value.
        /// </summary>
        protected Guid mKey = Guid.Empty;

        public Guid Key {
            get { return mKey; }
        }

        /// <summary>
        /// This property gets the Parent Node of this TNode2.
        /// </summary>
        public INode Parent {
            get { return mParent; }
        }

        #endregion


        /// <summary>
        /// Used as the lock object by the members of this class; Clone replaces the clone's list so
        /// that clone and original do not share it.
        /// </summary>
        protected List<INode> mChildren = new List<INode>();

        /// <summary>
        /// A caller that supplies its own key is responsible for keeping it unique in a tree, since
        /// Find and Remove return the first match.
        /// </summary>
        protected TNode2(Guid key) {
            mKey = key;
        }


        #region Implementation of IEquatable<INode>

        public bool Equals(INode other) {
            if (other == null) {
                return false;
            }
            // INode exposes its key as a string, so the comparison is done on the string form of
            // the Guid.
            return (this.mKey.ToString() == other.Key);
        }

        #endregion


        #region Implementation of IList<TNode2>

        /// <summary>
        /// Returns the index in the children of the specified node.
        /// </summary>
        /// <param name="item">The TNode2 to test for an index.</param>
        /// <returns></returns>
        public int IndexOf(INode item) {
            // Uses List.IndexOf, which relies on Equals and therefore matches by key, not by
            // reference.
            lock (mChildren) {
                return mChildren.IndexOf(item);
            }
        }

        /// <summary>
        /// Adds an item to the children collection
        /// </summary>
        /// <param name="index">Index to insert this item at.</param>
        /// <param name="item"></param>
        public void Insert(int index, INode item) {
            // A null item is ignored without an exception. The cast requires a TNode2; any other
            // INode implementation throws InvalidCastException.
            if (item != null) {
                ((TNode2)item).mParent = this;
                lock (mChildren) {
                    // The parent is set before the item joins the list, so a child is never found
                    // in the list without its back reference.
                    mChildren.Insert(index, item);
                }
            }
        }

        /// <summary>
        /// Removes the node at the specified index
        /// </summary>
        /// <param name="index">The zero-based index of the node to remove from the children.</param>
        public void RemoveAt(int index) {
            lock (mChildren) {
                // Remove takes the same lock again; Monitor locks are re-entrant on the same
                // thread, so this does not deadlock.
                Remove(mChildren[index]);
            }
        }

        /// <summary>
        /// Gets the <see cref="TNode2"/> at the specified index.
        /// </summary>
        /// <value></value>
        public INode this[int index] {
            get {
                lock (mChildren) {
                    return mChildren[index];    // select by index
                }
            }
            set {
                lock (mChildren) {
                    // The new value replaces the old one; the old node loses its parent and the
                    // new node gets this node as parent.
                    TNode2 old = mChildren[index] as TNode2;
                    if (old != null) {
                        old.mParent = null;
                    }
                    TNode2 node = value as TNode2;
                    if (node != null) {
                        node.mParent = this;
                    }
                    mChildren[index] = value;
                }
            }
        }

        #endregion

        #region Implementation of ICollection<TNode2>

        /// <summary>
        /// Adds the specified item to the children of this TNode2.
        /// </summary>
        /// <param name="item">The item to add.</param>
        public void Add(INode item) {
            // A null item is ignored. Adding a node that already has a parent does not remove it
            // from the old parent's list.
            if (item != null) {
                ((TNode2)item).mParent = this;
                lock (mChildren) {
                    mChildren.Add(item);
                }
            }
        }

        /// <summary>
        /// Removes all child nodes that are part of this node.
        /// </summary>
        public virtual void Clear() {
            // Each child's back reference is cleared before the list is emptied, so removed
            // children report no parent.
            lock (mChildren) {
                foreach (INode child in mChildren) {
                    ((TNode2)child).mParent = null;
                }
                mChildren.Clear();
            }
        }

        /// <summary>
        /// Determines whether this <see cref="T:de.syriRia.Common.TNode2`1"></see> contains the specified item in the list of children
        /// </summary>
        /// <param name="item">The item to test for.</param>
        /// <returns>
        ///     <see langword="true" /> if this <see cref="T:de.syriRia.Common.TNode2`1"></see> contains the specified item; otherwise, <see langword="false" />.
        /// </returns>
        public bool Contains(INode item) {
            lock (mChildren) {
                // Matches by key through Equals, so a different node with the same key counts as
                // contained.
                return mChildren.Contains(item);
            }
        }

        /// <summary>
        /// Copies the list of children to the specified array.
        /// </summary>
        /// <param name="array">The array.</param>
        /// <param name="arrayIndex">Index of the array.</param>
        public void CopyTo(INode[] array, int arrayIndex) {
            lock (mChildren) {
                mChildren.CopyTo(array, arrayIndex);
            }
        }

        /// <summary>
        /// Gets the number of child nodes.
        /// </summary>
        /// <value>The count.</value>
        public int Count {
            get {
                lock (mChildren) {
                    return mChildren.Count;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is read only.
        /// </summary>
        /// <value>
        ///     <see langword="true" /> if this instance is read only; otherwise, <see langword="false" />.
        /// </value>
        public bool IsReadOnly {
            get { return false; }
        }

        /// <summary>
        /// Removes the specified child.
        /// </summary>
        /// <param name="item">Child to remove.</param>
        /// <returns></returns>
        public bool Remove(INode item) {
            bool toreturn = false;
            lock (mChildren) {
                // The parent is cleared only if the item was actually in the list, so a failed
                // remove leaves the item's parent as it was.
                toreturn = mChildren.Remove(item);
            }
            if (toreturn) {
                ((TNode2)item).mParent = null;
            }
            return toreturn;
        }

        #endregion

        public IEnumerator<INode> GetEnumerator() {
            // This enumerator takes no lock, unlike the non-generic one below.
            foreach (INode child in mChildren) {
                yield return child;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            lock (mChildren) {
                // The lock is held for as long as the enumeration is in progress, including while
                // the caller processes each item.
                foreach (INode child in mChildren) {
                    yield return child;
                }
            }
        }

        #region Implementation of IEqualityComparer<INode>

        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        /// <param name="x">The first object of type <see cref="TNode2"/> to compare.</param>
        /// <param name="y">The second object of type <see cref="TNode2"/> to compare.</param>
        /// <returns></returns>
        public bool Equals(INode x, INode y) {
            // Two nulls are equal; one null and one non-null are not.
            if (x == null && y == null) {
                return true;
            }
            return x != null && x.Equals(y);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <param name="obj">The <see cref="TNode2"/> for which to get a hash code.</param>
        /// <returns></returns>
        public int GetHashCode(INode obj) {
            return obj == null ? 0 : obj.GetHashCode();
        }

        #endregion

        #region Implementation of ICloneable

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <value></value>
        public virtual object Clone() {
            // MemberwiseClone copies the reference to the same children list, so a new list must
            // be assigned before adding cloned children.
            TNode2 item = MemberwiseClone() as TNode2;
            // This locks the original list object, because item.mChildren still refers to it at
            // this point.
            lock (item.mChildren) {
                item.mChildren = new List<INode>();
            }
            lock (mChildren) {
                foreach (INode node in mChildren) {
                    // Add sets each cloned child's parent to the clone, so the copied subtree
                    // points to the new nodes. The top clone keeps the original's parent
                    // reference.
                    item.Add((INode)node.Clone());
                }
            }
            // The flag is set on the top clone; children get it only if their own Clone sets it.
            item.IsClone = true;
            return item;
        }

        #endregion

        /// <summary>
        /// Clones this instance without its children.
        /// </summary>
        /// <returns></returns>
        public INode CloneAndDetach() {
            // The clone has no children and no parent, but keeps the same key, so Equals treats it
            // as the same node as the original.
            TNode2 item = MemberwiseClone() as TNode2;
            lock (item.mChildren) {
                item.mChildren = new List<INode>();
            }
            item.mParent = null;
            item.IsClone = true;
            return item;
        }

        #region Find


        #region Implementation of INode

        public INode Find(Guid key) {
            // Checks this node before its children, so the first match in depth-first order is
            // returned.
            if (this.Key == key) {
                return this;
            }
            lock (mChildren) {
                foreach (INode child in mChildren) {
                    INode node = child.Find(key);
                    if (node != null) {
                        return node;
                    }
                }
            }
            return null;
        }

        INode INode.Parent {
            get { return this.Parent; }
        }

        /// <summary>
        /// Gets the Key of this <see cref="INode"/>.
        /// </summary>
        /// <value>The key.</value>
        string INode.Key {
            get { return this.Key.ToString(); }
        }

        public INode Find(string key) {
            // The string must be a valid Guid; new Guid throws for null and for a malformed
            // string.
            return Find(new Guid(key));
        }
        #endregion

        #endregion


        #region Remove


        #region Implementation of INode

        public INode Remove(string key) {
            // The string must be a valid Guid; new Guid throws for null and for a malformed
            // string.
            return Remove(new Guid(key));
        }


        #endregion

        /// <summary>
        /// Removes the node with the specified key from the tree under this node.
        /// </summary>
        /// <param name="key">The key of the node (and any nodes it may have) to remove.</param>
        /// <returns>The removed node, or <see langword="null" /> if <paramref name="key" /> was not found.</returns>
        public INode Remove(Guid key) {
            // A matching node removes itself from its parent; a matching root without a parent is
            // returned without being removed.
            if (this.Key == key) {
                // remove this node
                if (this.Parent != null) {
                    this.Parent.Remove(this);
                }
                return this;
            } else {
                lock (mChildren) {
                    foreach (INode child in mChildren) {
                        // A matching child removes itself from this list during the loop, so the
                        // method must return right after a removal and not let the enumeration
                        // continue.
                        INode removed = child.Remove(key);
                        if (removed != null) {
                            return removed;
                        }
                    }
                }
            }
            return null;
        }

        #endregion


        #region Sort


        #region Implementation of INode

        /// <summary>
        /// Sorts the children of this node using the specified comparison.
        /// </summary>
        /// <param name="comparison">The comparison to use when comparing nodes.</param>
        /// <param name="recursive"><see langword="true" /> to sort the entire tree under this instance recursively.</param>
        /// <remarks>
        /// This sort does not preserve the selected item. If you had selected an item prior to calling sort, 
        /// your item will probably be in a different position. You can resolve this with a depth-first search 
        /// for the Key of the selected item in the sorted tree.
        /// </remarks>
        public void Sort(Comparison<INode> comparison, bool recursive) {
            if (comparison != null) {
                // The comparison is kept on the node but not used again by this class.
                this.mComparison = comparison;
                DoSort(this.mComparison, recursive);
            }
        }

        /// <summary>
        /// Does the sort.
        /// </summary>
        /// <param name="comparison"></param>
        /// <param name="recursive"></param>
        private void DoSort(Comparison<INode> comparison, bool recursive) {
            lock (mChildren) {
                // List.Sort is unstable, so children that compare equal may change their order.
                mChildren.Sort(comparison);
            }
            if (recursive) {
                // Recursion runs outside the lock of this node, and each child takes its own lock.
                // Every child must be a TNode2.
                foreach (INode child in this) {
                    (child as TNode2).DoSort(comparison, recursive);
                }
            }
        }

        /// <summary>
        /// Sorts the children of this node using the specified comparer.
        /// </summary>
        /// <param name="comparer">The comparer to use when comparing nodes.</param>
        /// <param name="recursive"><see langword="true" /> to sort the entire tree under this instance recursively.</param>
        /// <remarks>
        /// This sort wraps the <see cref="IComparer{T}.Compare"/> function and sorts with it. This sort does not preserve the selected item. 
        /// If you had selected an item prior to calling sort, your item will probably be in a different position. 
        /// You can resolve this with a depth-first search for the Key of the selected item in the sorted tree.
        /// </remarks>
        public void Sort(IComparer<INode> comparer, bool recursive) {
            if (comparer != null) {
                // Wraps the comparer in a comparison; a null comparer is ignored.
                this.Sort(comparer.Compare, recursive);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Gets the string value of this node that is displayed in the tree view.
        /// </summary>
        /// <value>A string that contains the display name for the <see cref="TNode2"/>.</value>
        public virtual string DisplayName {
            get { return mDisplayName; }
            set { mDisplayName = value; }
        }

        #region Events

        /// <summary>
        /// Raised when a change in a node occurs.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler Changed;

        /// <summary>
        /// Raises the <see cref="Changed"/> event.
        /// </summary>
        /// <param name="e">A <see cref="EventArgs"/> that contains the event data.</param>
        protected virtual void OnChanged(EventArgs e) {
            // The field is read twice, once for the check and once for the call.
            if (Changed != null) {
                Changed(this, e);
            }
        }

        protected void RaiseChanged() {
            OnChanged(new EventArgs());
        }

        #endregion

        #region Value

        /// <summary>
        /// Gets the value of this node as an <see cref="object"/>.
        /// </summary>
        /// <value>The value is <see langword="null" />.</value>
        public virtual object GetValue() {
            return null;
        }

        /// <summary>
        /// Sets the value of this instance to the specified value.
        /// </summary>
        /// <param name="value">The value to set this object's value to.</param>
        /// <exception cref="Exception"></exception>
        public virtual void SetValue(object value) {
            // The base node holds no value; only the generic node supports this.
            throw new Exception("The method or operation is not supported.");
        }

        #endregion

        #region Equality

        /// <summary>
        /// Returns the <see cref="string"/> value of this node or the value returned by 
        /// <see cref="Object.ToString"/> if <see cref="string"/> is <see langword="null"/>.
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            // Shows the display name when set; otherwise the type name from object.ToString.
            return (this.mDisplayName != null ? this.mDisplayName : base.ToString());
        }

        /// <summary>
        /// Returns whether this instance is equal to the object <paramref name="obj"/>.
        /// </summary>
        /// <param name="obj">object to test for equality</param>
        /// <returns>
        ///     <see langword="true"/> if equal; otherwise <see langword="false"/>.
        /// </returns>
        public override bool Equals(object obj) {
            return Equals(obj as INode);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode() {
            // Uses the key, as Equals does, so equal nodes hash alike.
            return mKey.GetHashCode();
        }


        #endregion

        #region Serializing

        /// <summary>
        /// Initializes a new instance of the <see cref="TNode2"/> class.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> to populate with data.</param>
        /// <param name="context">The <see cref="StreamingContext"/> for this serialization.</param>
        protected TNode2(SerializationInfo info, StreamingContext context) {
            // Uses SetCallback for each field so that special cases are handled before the
            // default.
            Utility.SetObjectData(this, info, context, SetCallback);
        }


        private bool SetCallback(FieldInfo finfo, object value, string name) {
            try {
                // A key stored as a string is parsed back into a Guid. Returning true means the
                // field was set here.
                if (finfo.Name == "mKey" && value is string) {
                    finfo.SetValue(this, new Guid(value as string));
                    return true;
                }
            } catch {
                // throw away - stay with the default handler for this
            }

            // Any other field, or a key string that fails to parse, is handed back to the default
            // handler.
            return false; // use default handler
        }


        /// <summary>
        /// Implements the <see cref="ISerializable"/> interface and 
        /// returns the data needed to serialize the node.
        /// </summary>
        /// <param name="info">A <see cref="SerializationInfo"/> containing the data required to serialize this instance.</param>
        /// <param name="context">The <see cref="StreamingContext"/> for this serialization.</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context) {
            Utility.GetObjectData(this, info, context);
        }

        #endregion

        #region Traversals

        /// <summary>
        /// Does a depth first traversal of the tree with this instance as the root.
        /// </summary>
        /// <param name="walker">The walker to use while traversing.</param>
        /// <returns></returns>
        public bool DepthFirst(TNodeWalker walker) {
            // Reset brings the level counter to 0 so a walker can be reused across traversals.
            walker.Reset();
            return DepthFirst(this, walker);
        }

        /// <summary>
        /// Does a reverse depth first traversal of the tree with this instance as the root.
        /// </summary>
        /// <param name="walker">The walker to use while traversing.</param>
        /// <returns></returns>
        public bool ReverseDepthFirst(TNodeWalker walker) {
            walker.Reset();
            return ReverseDepthFirst(this, walker);
        }

        /// <summary>
        /// Does a breadth first traversal of the tree with this instance as the root.
        /// </summary>
        /// <param name="walker">The walker to use while traversing.</param>
        /// <returns></returns>
        public bool BreadthFirst(TNodeWalker walker) {
            walker.Reset();
            return BreadthFirst(this, walker);
        }

        /// <summary>
        /// Does a reverse breadth first traversal of the tree with this instance as the root.
        /// </summary>
        /// <param name="walker">The walker to use while traversing.</param>
        /// <returns></returns>
        public bool ReverseBreadthFirst(TNodeWalker walker) {
            walker.Reset();
            return ReverseBreadthFirst(this, walker);
        }

        private static bool DepthFirst(INode root, TNodeWalker walker) {
            // Order per node: the item, then LevelDown, then its children, then LevelUp. A false
            // from any call stops the whole traversal and is passed up.
            if (!walker.LevelItem(root)) {
                return false;
            }

            // walk the non empty children
            if (!walker.LevelDown(root)) {
                return false;
            }

            // Count and the indexer are read on each pass, so the children are not copied before
            // the walk.
            for (int i = 0; i < root.Count; i++) {
                if (!DepthFirst(root[i], walker)) {
                    return false;
                }
            }

            return walker.LevelUp(root);
        }

        /// <summary>
        /// Order is the mirror of DepthFirst: LevelDown, the children from last to first, LevelUp,
        /// and the item itself last.
        /// </summary>
        private static bool ReverseDepthFirst(INode root, TNodeWalker walker) {
            // Walk the non empty tree in a reverse depth first manner
            if (!walker.LevelDown(root)) {
                return false;
            }

            for (int i = root.Count - 1; i >= 0; i--) {
                if (!ReverseDepthFirst(root[i], walker)) {
                    return false;
                }
            }

            if (!walker.LevelUp(root)) {
                return false;
            }

            // The item is visited after LevelUp, so a level-counting walker records it at its
            // parent's level, the same level DepthFirst gives it.
            return walker.LevelItem(root);
        }

        /// <summary>
        /// Does a breadth first traversal of the tree with <paramref name="root"/> as the root.
        /// </summary>
        /// <param name="root">The root node.</param>
        /// <param name="walker">The walker.</param>
        /// <returns>whether the traversal completed</returns>
        private static bool BreadthFirst(INode root, TNodeWalker walker) {
            var bfw = new BreadthFirstWalker();
            // Collects the nodes per level first. Example: a root with children A and B, where A
            // has child C, gives Levels[0] = root, Levels[1] = A, B and Levels[2] = C. The return
            // value is ignored because this walker never stops.
            DepthFirst(root, bfw);

            // Level 0 holds only the root, so the root itself is never given to the walker.
            for (int i = 1; i < bfw.Levels.Count; i++) // skip level 0
            {
                // LevelDown is called once before each level with the root as its argument;
                // LevelUp is never called by this traversal.
                if (!walker.LevelDown(root)) {
                    return false;
                }
                // Dequeuing empties the collected queues, so each node is visited once.
                while (bfw.Levels[i].Count > 0) {
                    INode node = bfw.Levels[i].Dequeue();
                    if (!walker.LevelItem(node)) {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Does a reverse breadth first traversal of the tree with <paramref name="root"/> as the root.
        /// </summary>
        /// <param name="root">The root node.</param>
        /// <param name="walker">The walker.</param>
        /// <returns></returns>
        private static bool ReverseBreadthFirst(INode root, TNodeWalker walker) {
            // walk the Non empty tree BFF
            var bfw = new BreadthFirstWalker();
            // The reverse walk fills each level queue from the last child to the first.
            ReverseDepthFirst(root, bfw);
            // All LevelDown calls come before any item, one per level below the root.
            for (int i = 1; i < bfw.Levels.Count; i++) {
                if (!walker.LevelDown(root)) {
                    return false;
                }
            }

            // Levels are visited from the deepest up to level 1, with a LevelUp after each level.
            // The root is skipped again.
            for (int cnt = bfw.Levels.Count - 1; cnt > 0; cnt--) // skip level 0
            {
                while (bfw.Levels[cnt].Count > 0) {
                    INode node = bfw.Levels[cnt].Dequeue();
                    if (!walker.LevelItem(node)) {
                        return false;
                    }
                }
                if (!walker.LevelUp(root)) {
                    return false;
                }
            }

            return true;
        }

        #endregion


    }

    /// <summary>
    /// Generic version of TNode class
    /// </summary>
    [Serializable]
    public class TNode2<T> : TNode2 {

        protected T mValue;
        /// <summary>
        /// Set only by the constructors that take a comparer or a value alone; Sort by value and
        /// Find by value use the default comparer when it is not set.
        /// </summary>
        protected Comparer<T> mComparer;

        /// <summary>
        /// Allocates a new TNode.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected TNode2(SerializationInfo info, StreamingContext context) : base(info, context) {
        }


        /// <summary>
        /// Allocates a new TNode.
        /// </summary>
        public TNode2()
            : base() {
        }

        /// <summary>
        /// Allocates a new TNode with <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The initial value of this node.</param>
        public TNode2(T value)
            : this(value, Comparer<T>.Default) {
        }

        /// <summary>
        /// Allocates a new TNode with <paramref name="value"/> and <paramref name="comparer"/>.
        /// </summary>
        /// <param name="value">The initial value of this node.</param>
        /// <param name="comparer">The initial comparer for comparing nodes.</param>
        public TNode2(T value, Comparer<T> comparer) {
            this.mValue = value;
            this.mComparer = comparer;
        }

        /// <summary>
        /// Allocates a new TNode with <paramref name="key"/> and <paramref name="value"/>.
        /// </summary>
        /// <param name="key">The key to if this node.</param>
        /// <param name="value">The initial value of this node.</param>
        public TNode2(Guid key, T value)
            : base(key) {
            this.mValue = value;
        }

        /// <summary>
        /// Allocates a new TNode with <paramref name="key"/>, <paramref name="value"/>, and <paramref name="comparer"/>.
        /// </summary>
        /// <param name="key">The key to if this node.</param>
        /// <param name="value">The initial value of this node.</param>
        /// <param name="comparer">The initial comparer for comparing nodes.</param>
        public TNode2(Guid key, T value, Comparer<T> comparer)
            : base(key) {
            this.mValue = value;
            this.mComparer = comparer;
        }

        #region Value


        /// <summary>
        /// Gets or the value of this node.
        /// </summary>
        public T Value {
            get { return mValue; }
        }

        #endregion


        #region Sort


        #region Implementation of INode

        /// <summary>
        /// Sorts the children of this node by their values.
        /// </summary>
        public void Sort() {
            lock (mChildren) {
                // Compares values with the stored comparer; children that are not TNode2<T> sort
                // before those that are.
                mChildren.Sort(this.Compare);
            }
        }

        /// <summary>
        /// Compares two nodes by their values. 
        /// </summary>
        /// <param name="x">The operand x.</param>
        /// <param name="y">The operand y.
        /// </param>
        /// <returns>
        /// An integer representation of the type of comparison.
        /// </returns>
        private int Compare(INode x, INode y) {
            TNode2<T> n1 = x as TNode2<T>;
            TNode2<T> n2 = y as TNode2<T>;
            // Nulls and nodes of another type sort first, so typed nodes end up after them.
            if (n1 == null && n2 == null) {
                if (x == null && y == null) {
                    return 0;
                } else if (x == null) {
                    return -1;
                } else if (y == null) {
                    return 1;
                } else {
                    // Two non-null nodes of another type fall back to the default comparer, which
                    // throws if they do not implement IComparable.
                    return Comparer<INode>.Default.Compare(x, y);
                }
            } else if (n1 == null) {
                return -1;
            } else if (n2 == null) {
                return 1;
            } else {
                return (this.mComparer ?? Comparer<T>.Default).Compare(n1.Value, n2.Value);
            }
        }

        #endregion

        #endregion


        /// <summary>
        /// Returns the <see cref="string"/> value of this node or if strings are empty - the value of the node.
        /// </summary>
        /// <returns></returns>

        #region Implementation of INode

        public override string DisplayName {
            // An explicit name wins; otherwise the value's text is used, and "<>" for a null
            // value.
            get { return mDisplayName != null ? mDisplayName : (mValue == null ? "<>" : mValue.ToString()); }
            set { base.DisplayName = value; }
        }

        #endregion


        #region Find


        #region Implementation of INode

        public TNode2<T> Find(T value) {
            // Checks this node first, then the children depth-first, returning the first node
            // whose value compares equal.
            if ((this.mComparer ?? Comparer<T>.Default).Compare(this.Value, value) == 0) {
                return this;
            }
            lock (mChildren) {
                // The foreach casts every child to TNode2<T>; a child of another type throws
                // InvalidCastException.
                foreach (TNode2<T> child in mChildren) {
                    TNode2<T> node = child.Find(value);
                    if (node != null) {
                        return node;
                    }
                }
            }
            return null;
        }

        #endregion

        #endregion


        #region Value


        #region Implementation of INode

        public override object GetValue() {
            return this.mValue;
        }

        public override void SetValue(object value) {
            // A value of the wrong type throws InvalidCastException; null throws when T is a value
            // type.
            this.mValue = (T)value;
        }

        #endregion

        #endregion


        #region Clone

        #region Implementation of ICloneable

        public override object Clone() {
            // The base Clone gives the copy its own children list with cloned children.
            return base.Clone();
        }

        #endregion

        #endregion

    }

    public class TNodeWalker {
        protected int mCurrentLevel;

        /// <summary>
        /// Resets this instance.
        /// </summary>
        public virtual void Reset() {
            mCurrentLevel = 0;
        }

        /// <summary>Called before iterating over this level's nodes.</summary>
        /// <param name="parent">The parent node.</param>
        public virtual bool LevelDown(INode parent) {
            // Called before a node's children, so the counter equals the depth of those children.
            mCurrentLevel++;
            return true;
        }

        /// <summary>Performs the designated operation on a node.</summary>
        /// <param name="node">The node to perform the operation of.</param>
        public virtual bool LevelItem(INode node) {
            return true;
        }

        /// <summary>Called after iterating over this level's nodes.</summary>
        /// <param name="child">The child node.</param>
        public virtual bool LevelUp(INode child) {
            // Every LevelDown must be paired with a LevelUp, or the counter stays off for the rest
            // of the walk.
            mCurrentLevel--;
            return true;
        }
    }



    /// <summary>
    /// Collects the nodes of a tree per level.
    /// </summary>
    internal class BreadthFirstWalker : TNodeWalker {
        private List<Queue<INode>> mLevels = new List<Queue<INode>>();

        /// <summary>
        /// Gets the levels.
        /// </summary>
        /// <value>The levels.</value>
        public List<Queue<INode>> Levels {
            get { return this.mLevels; }
        }

        /// <summary>Performs the designated operation on a node.</summary>
        /// <param name="node">The node to perform the operation of.</param>
        public override bool LevelItem(INode node) {
            // Adds queues until the current level exists, so the list grows by as many levels as
            // the walk goes deep.
            while (mLevels.Count <= mCurrentLevel) {
                mLevels.Add(new Queue<INode>());
            }
            // The level used is the counter at the time the item is visited, as set by earlier
            // LevelDown and LevelUp calls.
            mLevels[mCurrentLevel].Enqueue(node);
            return base.LevelItem(node);
        } //LevelItem
    } //class;

    public abstract class TNodeVerb {

        /// <summary>
		/// The associated action of this instance.
		/// </summary>
		TNodeActionConstant mAction;

		/// <summary>
		/// The affected node.
		/// </summary>
		TNode2 mAffectedNode = null;
        public TNode2 AffectedNode {
            get {
                return mAffectedNode;
            }
            set {
                this.mAffectedNode = value;
            }
        }

        public abstract string GetDisplayName(TNode2 node);

        public TNodeVerb()
            : this(TNodeActionConstant.GeneralAction) {
        }

        /// <summary>
        /// Allocates a new TNodeVerb with the specified <paramref name="action"/>.
        /// </summary>
        public TNodeVerb(TNodeActionConstant action) {
            mAction = action;
        }

		/// <summary>
		/// Returns whether the option is checked.
		/// </summary>
		public virtual bool IsChecked(TNode2 node) {
			return false;
		}
		
		/// <summary>
		/// Returns whether the option is enabled.
		/// </summary>
		public virtual bool IsEnabled(TNode2 node) {
			return true;
		}
		
		/// <summary>
		/// Returns whether the option is visible.
		/// </summary>
		public virtual bool IsVisible(TNode2 node) {
			return true;
		}
		

        public bool Do(TNode2 node, System.Windows.Forms.IWin32Window owner) {
            // A null node falls back to the affected node.
            if (node == null) {
                node = this.AffectedNode;
            }
            if (node == null) {
                // With neither a node nor an affected node, the action is not run and false is
                // returned.
                return false;
            }
            // The result is whatever the derived OnDo returns; the base implementation reports
            // success without doing anything.
            return OnDo(node, owner);
        }

        protected virtual bool OnDo(TNode2 node, System.Windows.Forms.IWin32Window owner) {
            return true;
        }

        /// <summary>
        /// Gets the node action.
        /// </summary>
        /// <value>The node action.</value>
        public TNodeActionConstant Action {
            get { return this.mAction; }
            private set { this.mAction = value; }
        }
    }

}
