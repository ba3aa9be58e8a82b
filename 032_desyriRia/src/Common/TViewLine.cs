/*
 * Represents one row of a TView: an ordered list of MDNodes, each with outer, inner and focus
 * rectangles held at the same index in parallel lists, plus the row's own line rectangles, icon
 * rectangles and total size. Row state such as level, expansion and expandability is read from the
 * first node. Rows are linked into a tree through Parent and Children, which TViewLines fills in.
 * Changes to the node list raise Changed, and clicks on an attached toolbar are raised again as
 * ToolbarClicked with the row as sender.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace de.syriRia.Common
{
	/// <summary>
	/// Holds the layout and other information about a <see cref="TViewLine"/> in a <see cref="TView"/>.
	/// </summary>
	public sealed class TViewLine : IList<MDNode>
	{

	#region Fields
		/// <summary>
		/// Index i in each rectangle list belongs to mNodes[i]; only the four-argument Add appends
		/// to all four lists together.
		/// </summary>
		private List<Rectangle> mOuterRects = new List<Rectangle>();
		private List<Rectangle> mInnerRects = new List<Rectangle>();
		private List<Rectangle> mFocusRects = new List<Rectangle>();
		private List<MDNode> mNodes = new List<MDNode>();
	#endregion

		private Rectangle mOuterLineRect = new Rectangle();
		private Size mTotalSize = new Size();
		private Rectangle mInnerLineRect = new Rectangle();
		private Rectangle mOuterIconRect = new Rectangle();
		private Rectangle mInnerIconRect = new Rectangle();
		private TViewLine mParent = null;
		private bool mVisible = true;
		private Toolbar mToolbar;
		private ScrollBarTool mScrollBarTool;
		private List<TViewLine> mChildren;

		public event EventHandler Changed;
		public event EventHandler<ToolbarToolEventArgs> ToolbarClicked;
	#region Constructor
		public TViewLine(Rectangle outerLineRect, Rectangle innerLineRect,
							Rectangle outerIconRect, Rectangle innerIconRect,
							Size totalSize)
		{
			this.mOuterLineRect = outerLineRect;
			this.mInnerLineRect = innerLineRect;
			this.mOuterIconRect = outerIconRect;
			this.mInnerIconRect = innerIconRect;
			this.mTotalSize = totalSize;
		}
	#endregion

		public void Add(MDNode item, Rectangle outerRect, Rectangle innerRect, Rectangle focusRect)
		{
			this.mNodes.Add(item);
			this.mOuterRects.Add(outerRect);
			this.mInnerRects.Add(innerRect);
			this.mFocusRects.Add(focusRect);
			this.OnChanged(new EventArgs());
		}

		public int Count
		{
			get
			{
				return this.mNodes.Count;
			}
		}

		/// <value>
		/// Gibt das X-Level der ersten Spalte in der aktuellen Zeile zurück.
		/// </value>
		public int Level
		{
			// An empty row reports level 0; otherwise the first node stands for the whole row.
			get { return this.Count > 0 ? this.mNodes[0].Level : 0; }
		}

		/// <value>
		/// Gibt das X-Level der tiefsten Spalte in der aktuellen Zeile zurück.
		/// </value>
		public int MaxLevel
		{
			get { return this.Count > 0 ? this.mNodes[0].MaxLevel : 0; }
		}


		public Size TotalSize
		{
			get { return this.mTotalSize; }
		}

		public Rectangle OuterIconRect
		{
			get { return this.mOuterIconRect; }
		}

		public Rectangle InnerIconRect
		{
			get { return this.mInnerIconRect; }
		}

		public Rectangle OuterLineRect
		{
			get { return this.mOuterLineRect; }
		}

		public Rectangle InnerLineRect
		{
			get { return this.mInnerLineRect; }
			set { this.mInnerLineRect = value; }
		}

		/// <value>
		/// Gets or sets a <see cref="TViewLine"/> that is the parent of this line.
		/// </value>
		public TViewLine Parent
		{
			get { return this.mParent; }
			set { this.mParent = value; }
		}

		public List<TViewLine> Children
		{
			get { return this.mChildren; }
			set { this.mChildren = value; }
		}

		/// <summary>
		/// Gets or sets a <see cref="Toolbar"/> that is displayed together with this <see cref="TViewLine"/>.
		/// </summary>
		public Toolbar Toolbar
		{
			get { return this.mToolbar; }
			set
			{
				// Detaches from the old toolbar first, so the row never relays clicks from a
				// toolbar it no longer holds.
				if(this.mToolbar != null)
				{
					this.mToolbar.Clicked -= this.value_Clicked;
				}
				this.mToolbar = value;
				if(value != null)
				{
					value.Clicked += this.value_Clicked;
				}
			}
		}

		/// <summary>
		/// Raised again with this row as sender, so handlers know which row's toolbar was clicked;
		/// the tool arguments pass through unchanged.
		/// </summary>
		private void value_Clicked(object sender, ToolbarToolEventArgs e)
		{
			if(this.ToolbarClicked != null)
			{
				this.ToolbarClicked(this, e);
			}
		}

		public Rectangle GetOuterItemRect(int index)
		{
			return this.mOuterRects[index];
		}

		public Rectangle GetInnerItemRect(int index)
		{
			return this.mInnerRects[index];
		}

		public void SetInnerItemRect(int index, Rectangle rect)
		{
			this.mInnerRects[index] = rect;
		}

		public Rectangle GetItemFocusRect(int index)
		{
			return this.mFocusRects[index];
		}

		public void SetItemFocusRect(int index, Rectangle rect)
		{
			this.mFocusRects[index] = rect;
		}

		private void OnChanged(EventArgs e)
		{
			if(this.Changed != null)
			{
				this.Changed(this, e);
			}
		}

		public bool IsExpanded
		{
			// Reading uses the first node and gives false for an empty row, while setting writes
			// every node so the row stays consistent.
			get { return this.Count > 0 ? this.mNodes[0].IsExpanded : false; }
			set
			{
				for(int i = 0; i < this.mNodes.Count; i++)
				{
					this.mNodes[i].IsExpanded = value;
				}
			}
		}

		public bool CanExpand
		{
			get { return this.Count > 0 ? this.mNodes[0].CanExpand : false; }
		}

		public bool Visible
		{
			get { return this.mVisible; }
			set { this.mVisible = value; }
		}

		// breite der zeile neu setzen
		public void SetWidths(int right)
		{
			// The rectangles are struct fields, so setting Width changes the stored value.
			// Example: Left 10 and right 200 give a width of 190, and Left stays where it is.
			this.mOuterLineRect.Width = right - this.mOuterLineRect.Left;
			this.mInnerLineRect.Width = right - this.mInnerLineRect.Left;
		}

		public ScrollBarTool ScrollBar
		{
			get 
			{
				// Caches the tool at index 2 once the toolbar has at least three tools. The cast
				// throws if that tool is not a ScrollBarTool, and the cached tool is kept even if
				// Toolbar is later replaced.
				if(this.mScrollBarTool == null && this.Toolbar != null &&  this.Toolbar.Tools.Count > 2)
				{
					this.mScrollBarTool = (ScrollBarTool)this.Toolbar.Tools[2];
				}
				return this.mScrollBarTool;
			}
		}
	
		#region IList<MDNode> Members

		public int IndexOf(MDNode item)
		{
			return this.mNodes.IndexOf(item);
		}

		public void Insert(int index, MDNode item)
		{
			// Changes only the node list and raises Changed; the rectangle lists are left as they
			// are.
			this.mNodes.Insert(index, item);
			this.OnChanged(new EventArgs());
		}

		public void RemoveAt(int index)
		{
			this.mNodes.RemoveAt(index);
			this.OnChanged(new EventArgs());
		}

		public MDNode this[int index]
		{
			get
			{
				return this.mNodes[index];
			}
			set
			{
				// Replacing a node does not raise Changed.
				this.mNodes[index] = value;
			}
		}

		#endregion

		#region ICollection<MDNode> Members

		public void Add(MDNode item)
		{
			// Always throws; nodes are added through the overload that also takes the rectangles.
			throw new Exception();
		}

		public void Clear()
		{
			this.mNodes.Clear();
			this.OnChanged(new EventArgs());
		}

		public bool Contains(MDNode item)
		{
			return this.mNodes.Contains(item);
		}

		public void CopyTo(MDNode[] array, int arrayIndex)
		{
			this.mNodes.CopyTo(array, arrayIndex);
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		public bool Remove(MDNode item)
		{
			// Changed is raised only when a node was actually removed.
			if (this.mNodes.Remove(item))
			{
				this.OnChanged(new EventArgs());
				return true;
			}
			return false;
		}

		#endregion

		#region IEnumerable<MDNode> Members

		public IEnumerator<MDNode> GetEnumerator()
		{
			return this.mNodes.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.mNodes.GetEnumerator();
		}

		#endregion
	}
}
