namespace de.syriRia.Common
{
	/// <summary>
	/// Holds the dragged data for a Drag&amp;Drop operation in <see cref="TView"/>.
	/// </summary>
	public sealed class TViewDragDropData
	{
		private TView mTView;
		private MDNode mNode;
		/// <summary>
		/// Neither constructor sets this, so it starts false until DoOpen is assigned.
		/// </summary>
		private bool mDoOpen;
		/// <summary>
		/// Holds -1 when the object is created with the two-argument constructor. It stays settable
		/// after construction.
		/// </summary>
		private int mGridIndex;

		/// <summary>
		/// Initializes a new instance of the <see cref="TViewDragDropData"/> class with the
		/// specified <see cref="TView"/> and <see cref="MDNode"/> and grid index.
		/// </summary>
		/// <param name="tview">The view where the drag event is triggered.</param>
		/// <param name="node">The dragged node.</param>
		/// <param name="gridIndex">The index of the grid the node was dragged from.</param>
		public TViewDragDropData(TView tview, MDNode node, int gridIndex)
		{
			// Trigger and Node are fixed for the lifetime of the object. Only GridIndex and DoOpen
			// can change.
			this.mTView = tview;
			this.mNode = node;
			this.mGridIndex = gridIndex;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TViewDragDropData"/> class with the
		/// specified <see cref="TView"/> and <see cref="MDNode"/>.
		/// </summary>
		/// <param name="tview">The view where the drag event is triggered.</param>
		/// <param name="node">The dragged node.</param>
		public TViewDragDropData(TView tview, MDNode node)
			: this(tview, node, -1) { }

		/// <value>
		/// Gets the <see cref="TView"/> where the drag event is triggered.
		/// </value>
		public TView Trigger
		{
			get { return this.mTView; }
		}

		/// <value>
		/// Gets the <see cref="MDNode"/> that is being dragged.
		/// </value>
		public MDNode Node
		{
			get { return this.mNode; }
		}

		/// <value>
		/// Gets or sets the index of the grid where the <see cref="MDNode"/> was dragged from.
		/// </value>
		public int GridIndex
		{
			get { return this.mGridIndex; }
			set { this.mGridIndex = value; }
		}

		/// <value>
		/// Gets or sets whether the dragged document shall be opened immediately.
		/// </value>
		public bool DoOpen
		{
			get { return this.mDoOpen; }
			set { this.mDoOpen = value; }
		}
	}
}
