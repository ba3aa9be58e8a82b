using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using System.Collections.Generic;


namespace de.syriRia.Common {
    /// <summary>
    /// This class is the base class for all nodes that make up the leftmost tree view control, which we refer to as the "Navigation Control Element".
    /// MDNodes create the visual part of a particular tree node also called a "node". It also handles some events. Every node works on the content it 
    /// represents through the INode interface. 
    /// </summary>
    public class MDNode : IDisposable {


        #region VARIABLES

        /// <summary>
        /// Set once in the constructor; the later steps and every property read through it, so a
        /// null here fails at the first access.
        /// </summary>
        protected readonly MDNodeParams mParams;

        /// <summary>
        /// Stays -1 until the owner gives the node a place in the flat row collection.
        /// </summary>
        private int mRow = -1;
        /// <summary>
        /// Copied from the parameters only at construction, so it does not follow later moves of
        /// the node.
        /// </summary>
        protected int mParentIndex;
        protected bool mCanSelect = true;
        protected bool mWantsPeriodicUpdate = false;
        protected bool mIsExpanded;
        private Rectangle mBounds = Rectangle.Empty;

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="param">initialization parameters</param>
        /// <param name="activeSharedPropertiesIndex">the index to the active shared properties</param>
        public MDNode(MDNodeParams param, int activeSharedPropertiesIndex) {

            // Must be assigned before the next lines, which write the shared properties index into
            // these same parameters and then read SharedProperties through it.
            this.mParams = param;
            mParentIndex = param.ParentIndex;

            // Set before DefaultExpandedState is read below, because SharedProperties is taken
            // from mParams and this index is set on mParams.
            mParams.ActiveSharedPropertiesIndex = activeSharedPropertiesIndex;
            // The initial expanded state comes from the shared properties of the active index, not
            // from the content node.
            mIsExpanded = SharedProperties.DefaultExpandedState;

            // manage changes to TNode, regardless of where this node got added
            mParams.TNode.Changed -= new EventHandler(TNode_Changed);
            // Removing first keeps at most one handler of this instance attached to the content;
            // removing a handler that is not attached does nothing.
            mParams.TNode.Changed += new EventHandler(TNode_Changed);

        }

        /// <summary>
        /// check for invalidation need
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TNode_Changed(object sender, EventArgs e) {
            // Any change reported by the content leads to a repaint request from this display
            // node.
            RaiseInvalidate();
        }

        #endregion

        #region ATTRIBUTES
        /// <summary>
        /// gets access to the SharedProperties
        /// </summary>
        public MDNodeProperties SharedProperties {
            get { return mParams.SharedProperties; }
        }

        /// <summary>
        /// Gets/Sets whether node should be expanded to display its child nodes
        /// </summary>
        public bool IsExpanded {
            get { return mIsExpanded; }
            set { mIsExpanded = value; }
        }

        /// <summary>
        /// whether this node has child nodes or not
        /// </summary>
        public virtual bool HasChildren {
            // Counts the content's children, not display nodes, so a node can report children
            // before any child display node exists.
            get { return TNode.Count > 0; }
        }

        /// <summary>
        /// Gets the parent node of this node
        /// </summary>
        public MDNode Parent {
            get { return mParams.Parent; }
        }


        /// <summary>
        /// Gets/Sets the Bounds (position and size) of the node
        /// </summary>
        public Rectangle Bounds {
            get { return mBounds; }
            set { mBounds = value; }
        }

        /// <summary>
        /// gets the Bounds Rectangle that defines the area where hovering works
        /// </summary>
        public virtual Rectangle HoverBounds {
          // The base node has no hover area; derived nodes that react to hovering return a real
          // rectangle.
          get { return Rectangle.Empty; }
        }

        /// <summary>
        /// Gets/Sets the underlying row number for the node in a flat collection
        /// used for structure traversal
        /// </summary>
        public int Row {
            get { return mRow; }
            set { mRow = value; }
        }

        /// <summary>
        /// Gets the Level of the node relative to the hosting node management. Equal to the number of parent nodes.
        /// </summary>
        public int Level {
            get { return mParams.Level; }
        }

        /// <summary>
        /// Gets the highest level this node can have
        /// </summary>
        public int MaxLevel {
            // Two entries of the shared properties array are not node levels. Example: 5 entries
            // give a highest level of 3.
            get { return mParams.AllSharedProperties.Length - 2; }
        }

        /// <summary>
        /// Gets the TNode (content) of the node
        /// </summary>
        public INode TNode {
            get { return mParams.TNode; }
        }

        /// <summary>
        /// Sets the TNode after construction - method necessary for 
        /// late binding of node contents
        /// </summary>
        public void UpdateTNode(INode node) {
            // Detach from the old content before swapping it, so changes to content no longer
            // shown stop invalidating this node.
            if (mParams != null && mParams.TNode != null) {
                mParams.TNode.Changed -= new EventHandler(TNode_Changed);
            }
            mParams.UpdateTNode(node);
            // A null content leaves the node with no Changed subscription until a non-null content
            // is set.
            if (node != null) {
                mParams.TNode.Changed += new EventHandler(TNode_Changed);
            }
        }

        /// <summary>
        /// Gets the Parent Index of this element, used as an initializer, you
        /// cannot necessarily rely on the node actually being in that position later.
        /// </summary>
        public int ParentIndex {
            get { return mParentIndex; }
        }

        #endregion

        #region MISCELLANEOUS

        /// <summary>
        /// Returns the Text property of this MDNode as a string
        /// </summary>
        /// <returns>A string that represents the Nodes's Text property.</returns>
        public override string ToString() {
            return Text;
        }

        #endregion

        #region INTERFACE

        /// <summary>
        /// Gets the title of the tooltip.
        /// </summary>
        /// <param name="location">The location of the mouse coordinates over the node.</param>
        /// <param name="title">The title of the tooltip dialog box.</param>
        /// <param name="text">The actual tooltip text.</param>
        /// <param name="icon">specifies the icon shown by the tooltip. default is none. 
        /// (This is a property of the treeview control that we have extended)</param>
        public virtual void GetToolTipText(System.Drawing.Point location, out string title, out string text, out ToolTipIcon icon) {
            title = "";
            text = "";
            icon = ToolTipIcon.None;
        }

        #endregion

        #region OVERRIDES

        /// <summary>
        /// Paints the node onto the navigation control element's node area or the expanded node display 
        /// area - the node area consists of both the collapsed and expanded nodes areas
        /// Used to draw a single node.
        /// </summary>
        /// <param name="paintArgs">arguments for the drawing operations</param>
        /// <param name="bounds">the bounds of the main node area - not the region within which hovering occurs yet, 
        /// but the total rectangle in which the node is contained for both sides of the tree node array</param>
        /// <returns></returns>
        public virtual Rectangle Draw(MDNodePaintArgs paintArgs, Rectangle bounds) {
            try {
                // The text is drawn on one line with an ellipsis where it is too long, as set by
                // StringFormat.
                paintArgs.Graphics.DrawString(Text, SharedProperties.Font, Brushes.Black, bounds, StringFormat);
                var textSize = Size.Round(paintArgs.Graphics.MeasureString(Text, SharedProperties.Font, bounds.Size, StringFormat));
            } catch { /* For some reason Infragistics does not like string trimming - controls react with null reference exceptions */ }
            // The base implementation hands back the bounds unchanged, whether or not drawing
            // threw.
            return bounds;
        }


        /// <summary>
        /// Paints the background for this node
        /// </summary>
        /// <param name="paintArgs">paint parameters</param>
        /// <param name="bounds">final node bounds within which to paint the background</param>
        /// <returns>final node bounds after background painting operation</returns>
        public virtual Rectangle DrawBackground(MDNodePaintArgs paintArgs, Rectangle bounds) {
            return bounds;
        }


        /// <summary>
        /// Computes the area left for the node next to the expand icon. Customized look and feel for this 
        /// MDNode is possible by overriding and extending this method.
        /// </summary>
        /// <param name="paintArgs"></param>
        /// <param name="bounds">total area where the node and the expand icon associated with it will be drawn</param>
        /// <param name="expandIconSize"></param>
        /// <returns></returns>
        public virtual Rectangle DrawLineBackground(MDNodePaintArgs paintArgs, Rectangle bounds, Size expandIconSize) {
            Rectangle paint = bounds;
            try {
                // The expand icon only takes room when the node can expand and the icon is not
                // hidden; otherwise the whole line stays for the node.
                if (CanExpand && !SharedProperties.HideExpandIcon) {
                    // Example: bounds (0, 0, 200, 16) with a 16 x 20 icon give (16, 0, 184, 20).
                    // The height grows to the icon's height if the icon is taller.
                    paint = new Rectangle(bounds.Left + expandIconSize.Width, bounds.Top, bounds.Width - expandIconSize.Width,
                                          System.Math.Max(bounds.Height, expandIconSize.Height));
                }
            } catch { /* catch-all - should never happen */ }
            return paint;
        }


        #endregion

        #region VIRTUAL

        /// <summary>
        /// Gets whether the node can be selected with the mouse
        /// </summary>
        public virtual bool CanSelect {
            get { return mCanSelect; }
        }

        /// <summary>
        /// Gets whether the node can be expanded (can show child nodes)
        /// </summary>
        public virtual bool CanExpand {
            get { return SharedProperties.CanExpand; }
        }


        /// <summary>
        /// Gets the minimum size for this node as defined by the node itself, not taking the
        /// alignment of any adjacent nodes into consideration or accounting for space available
        /// to expand
        /// </summary>
        /// <param name="g">Graphics object for rendering</param>
        /// <returns>The desired size for this node.</returns>
        public virtual Size MinSize(Graphics g) {
            // calculate minimum height from the Font, adding room for the descent
            int linespacing = SharedProperties.Font.FontFamily.GetEmHeight(SharedProperties.Font.Style);
            // Em height and descent are in font design units; the ratio below converts the descent
            // to pixels at this font's height.
            int descent = SharedProperties.Font.FontFamily.GetCellDescent(SharedProperties.Font.Style);
            int fontHeight = SharedProperties.Font.Height;
            // Example: height 15, descent 434 and em height 2048 give ceil(434 * 15 / 2048) =
            // ceil(3.18) = 4, so the height is 19. Rounding up keeps descenders from being
            // clipped.
            fontHeight += (int) System.Math.Ceiling(descent * (float) fontHeight / linespacing);

            // The minimum is square, so width equals the padded text height.
            return new Size(fontHeight, fontHeight);
        }

        /// <summary>
        /// The maximum size for this node as defined by the node itself, not taking the alignment 
        /// of any adjacent nodes into consideration or accounting for space available
        /// to expand
        /// </summary>
        /// <param name="g">Graphics object for rendering</param>
        /// <returns>The desired size for this node.</returns>
        public virtual Size MaxSize(Graphics g) {
            // Derived nodes override this; the base gives -1 in both dimensions.
            return new Size(-1, -1);
        }

        /// <summary>
        /// Gets the display text of the node
        /// </summary>
        protected virtual string Text {
            // Reads the content directly, so a node with null content throws here.
            get { return mParams.TNode.DisplayName; }
        }

        protected virtual StringFormat StringFormat {
            get {
                // Copies GenericTypographic so that changing trimming and flags here leaves the
                // shared instance untouched. A new instance is built on every read.
                StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
                sf.Trimming = StringTrimming.EllipsisCharacter;
                // NoWrap with LineLimit keeps the text to one line and drops lines that do not fit
                // completely.
                sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit;

                return sf;
            }
        }


        #endregion

        #region EVENTS


        protected virtual void OnSelect(EventArgs<List<MDNode>> e) {
            // Copying is not done, so the check and the call read the event field separately.
            if (Select != null) {
                Select(this, e);
            }
        }

        protected virtual void OnInvalidate(EventArgs<bool> e) {
            if (Invalidate != null) {
                Invalidate(this, e);
            }
        }

        protected virtual void OnCaptureMouse(EventArgs<bool> e) {
            if (CaptureMouse != null) {
                CaptureMouse(this, e);
            }
        }


        /// <summary>
        /// Event signals that the panel should invalidate
        /// </summary>
        public event EventHandler<EventArgs<bool>> Invalidate;
        /// <summary>
        /// Event signals that nodes should be selected
        /// </summary>
        public event EventHandler<EventArgs<List<MDNode>>> Select;
        /// <summary>
        /// Event signals that the panel should capture all mouse input
        /// </summary>
        public event EventHandler<EventArgs<bool>> CaptureMouse;


        /// <summary>
        /// Gets/Sets whether node will be updated periodically
        /// </summary>
        public virtual bool WantsPeriodicUpdate {
            get { return mWantsPeriodicUpdate; }
            protected set { mWantsPeriodicUpdate = value; }
        }

        /// <summary>
        /// Called when [MouseEnter event of the control containing this node. Allows the node to be
        /// drawn differently (hovering)
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        public virtual void MouseEnter(MouseEventArgs e) {
        }

        /// <summary>
        /// Called when [mouse leave].
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the even.</param>
        public virtual void MouseLeave(MouseEventArgs e) {
        }

        /// <summary>
        /// Called when a mouse wheel is rotated. 
        /// </summary>
        /// <param name="e"></param>
        public virtual void MouseWheel(MouseEventArgs e) {
        }

        /// <summary>
        /// Performs a fundamental mouse button down action
        /// </summary>
        /// <param name="e"></param>
        /// <returns>whether mouse capture should be taken</returns>
        public virtual bool MouseDown(MDNodeMouseDownEventArgs e) {
            return false;
        }

        /// <summary>
        /// Performs a click event
        /// </summary>
        /// <param name="e"></param>
        public virtual void MouseClick(MouseEventArgs e) {
        }

        /// <summary>
        /// Performs a doubleclick event
        /// </summary>
        /// <param name="e"></param>
        /// <returns>whether mouse capture should be taken</returns>
        public virtual bool MouseDoubleClick(MouseEventArgs e) {
            return false;
        }

        /// <summary>
        /// Performs a mouse button released action
        /// </summary>
        /// <param name="e"></param>
        public virtual void MouseUp(MouseEventArgs e) {
        }

        /// <summary>
        /// Moves the mouse (e.g. for revealing a tool tip, clicking another node)
        /// </summary>
        /// <param name="e"></param>
        public virtual void MouseMove(MouseEventArgs e) {
        }

        /// <summary>
        /// Stops the mouse
        /// </summary>
        /// <param name="e"></param>
        public virtual void MouseHover(MouseEventArgs e) {
        }

        /// <summary>
        /// Performs a key down action with the node selected
        /// </summary>
        /// <param name="e"></param>
        public virtual void KeyDown(KeyEventArgs e) {
        }

        /// <summary>
        /// A key has been lifted after being pressed
        /// </summary>
        /// <param name="e"></param>
        public virtual void KeyUp(KeyEventArgs e) {
        }


        /// <summary>
        /// A click on a toolbar item
        /// </summary>
        /// <param name="e"></param>
        public virtual void ToolClick(ToolClickEventArgs e) {
        }

        /// <summary>
        /// A dropdown of a toolbar item has closed
        /// </summary>
        /// <param name="e"></param>
        public virtual void AfterToolCloseup(ToolDropdownEventArgs e) {
        }

        /// <summary>
        /// before a toolbar item is dropped down
        /// </summary>
        /// <param name="e"></param>
        public virtual void BeforeToolDropdown(BeforeToolDropdownEventArgs e) {
        }

        /// <summary>
        /// this node has been expanded (or collapsed).
        /// </summary>
        /// <param name="expanded"></param>
        public virtual void Expanded(bool expanded) {
        }


        #endregion

        #region ACTIONS

        /// <summary>
        /// Raises the event that signals the parent to repaint
        /// </summary>
        public void RaiseInvalidate() {
            // Repaint requests always pass false.
            OnInvalidate(new EventArgs<bool>(false));
        }

        /// <summary>
        /// Raises the event that signals the parent to capture all mouse input - 
        /// makes the navigation control object the active control / focus to ensure that
        /// all mouse input is captured
        /// </summary>
        /// <param name="capture"></param>
        public void RaiseCaptureMouse(bool capture) {
            OnCaptureMouse(new EventArgs<bool>(capture));
        }

        /// <summary>
        /// Raises the event that signals the parent to select a node
        /// </summary>
        public void RaiseSelect() {
            // Passes a null list; handlers must accept null as the argument.
            RaiseSelect(null);
        }


        /// <summary>
        /// Raises the event that signals the parent to deselect all other selected nodes and select
        /// the node that this object represents
        /// </summary>
        public void RaiseSelect(List<MDNode> toSelect) {
            // The list goes to the handlers as given; the node does not check it.
            OnSelect(new EventArgs<List<MDNode>>(toSelect));
        }

        #endregion

        #region DRAG & DROP SUPPORT

        /// <summary>
        /// Predicate for whether this node can be dragged
        /// </summary>
        public virtual bool CanDrag {
            // The base node cannot be dragged; derived nodes that allow dragging override this.
            get { return false; }
        }

        /// <summary>
        /// Note: We evaluate CanDrop for each node - this is an inversion
        /// of control: typically you would evaluate CanDrag for the node that 
        /// starts the drag operation, and only if that returns true would you get
        /// CanDrop called for each node that receives the drag and drop operation
        /// </summary>
        /// <param name="node">node which calls the predicate</param>
        /// <returns>whether this node wants to accept the drop</returns>
        public bool CanDrop(INode node) {
            // Maps the content to its display node through the root and asks the MDNode overload.
            // If no display node is found, that overload receives whatever FindMDNode returns.
            return CanDrop(mParams.MDNodeRoot.FindMDNode(node));
        }

        /// <summary>
        /// Note: We evaluate CanDrop for each node - this is an inversion
        /// of control: typically you would evaluate CanDrag for the node that 
        /// starts the drag operation, and only if that returns true would you get
        /// CanDrop called for each node that receives the drag and drop operation
        /// </summary>
        /// <param name="node">node which calls the predicate</param>
        /// <returns>whether this node wants to accept the drop</returns>
        public virtual bool CanDrop(MDNode node) {
            // The base node refuses every drop.
            return false;
        }

        #endregion

        #region IDISPOSABLE IMPLEMENTATION

        /// <summary>
        /// To be overridden by derived classes that need to release resources
        /// </summary>
        public virtual void Dispose() {
        }

        #endregion

    }
}
