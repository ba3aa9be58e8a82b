using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace de.syriRia.Common
{
	/// <summary>
	/// Cached implementation of ListView
	/// Uses caching functionality of CachedObjectStream
	/// Does only support View.List and View.SmallIcon
	/// and requires BorderStyle.Fixed3D or BorderStyle.FixedSingle
	/// </summary>
	[Designer("System.Windows.Forms.Design.DocumentDesigner, System.Windows.Forms.Design.DLL", typeof(IRootDesigner))]
    [DesignerCategory("Component")]
	public class CachedListView : ListView
	{
		#region Member variables

		/// <summary>
		/// Cashed stream object
		/// </summary>
		private CachedObjectStream mStream = null;
		/// <summary>
		/// Flag to exclude process handling
		/// </summary>
		private bool mLock = false;

		/// <summary>
		/// User data member
		/// </summary>
		public object UserData;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion
		#region Construction and destruction

		/// <summary>
		/// Default constructor
		/// </summary>
		public CachedListView() : base()
		{
			// Painting and double buffering reduce flicker while items are removed and re-added
			// during scrolling.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			// Required designer variable.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The stream is disposed whether or not disposing is true, which also stops its worker
			// thread.
			if ( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				} // if
			} // if
			
			if (mStream != null)
			{
				mStream.Dispose();
				mStream = null;
			} // if

			base.Dispose( disposing );
		}

		#endregion
		#region Properties

		/// <summary>
		/// Gets the number of items per page in the list view
		/// </summary>
		private int ItemsPerPage
		{
			get
			{
				int top, height, border;
				// The result depends on the current item height, so it is only meaningful once
				// items exist.
				return this.GetItemsPerPage(out top, out height, out border);
			}
		}

        /// <summary>
        /// Gets the selected listviewitems as array list
        /// </summary>
        public ArrayList SelectedItemsValue
        {
            get
            {
                // Create array list
                ArrayList list = new ArrayList();

                // Add selected listview item tags
                for (int i = 0; i < this.SelectedItems.Count; i++)
                {
                    list.Add(this.SelectedItems[i].Tag);
                } // for

                return list;
            } // get
        }

        #endregion
		#region Methods

        #region PatientenListener Methoden
        /// <summary>
        /// Replaces any previous stream. The old stream is disposed first so its worker thread
        /// stops. Only the first page is loaded into the view, and the top item is selected.
        /// </summary>
        public void Initialize(IGetter patients)
		{
			if (this.mStream != null)
			{
				mStream.Dispose();
			} // if

			this.mStream = null;

			this.mStream = new CachedObjectStream(patients);
			this.mStream.Init();

			// The page size is measured before Items.Clear, while the old items still give a real
			// row height.
			int pageSize = this.ItemsPerPage;
			this.Items.Clear();
			for (int i = 0; i < pageSize; i++)
			{
				object o = this.mStream.GetNext();
				if (o == null)
				{
					break;
				} // if
                IListViewItem item = o as IListViewItem;
                if (item != null)
				{
					this.AddListViewItem(item, false);
				} // if
			} // for

			// Select top item if available
			if (this.TopItem != null)
			{
				this.TopItem.Selected = true;
			} // if
		}

		/// <summary>
		/// Reloads around the first selected item so the selection survives a refresh.
		/// </summary>
		public void RefreshList()
		{
			// Get value of first selected item
			object value = (this.SelectedItems.Count > 0) ? this.SelectedItems[0].Tag : null;
								
			IListViewItem item = value as IListViewItem;
			if (item != null)
			{
				// Refresh list using different call to avoid boxing
				RefreshList(item);
			}
			else
			{
				// Refresh list
				RefreshList(value);
			} // if
		}

		/// <summary>
		/// The returned value is the object actually found by Reload, which may differ from the one
		/// requested.
		/// </summary>
		public void RefreshList(object value)
		{
			if (this.mStream != null)
			{
				// Reload data
				value = this.mStream.Reload(value);
			} // if

			if (value != null)
			{
				// Clear items
				this.Items.Clear();

				// Reload page
				int pageSize = this.ItemsPerPage;
				for (int i = 0; i < pageSize; i++)
				{
                    IListViewItem item = this.mStream.GetNext() as IListViewItem;
                    if (item == null)
					{
						break;
					} // if

					this.AddListViewItem(item, false);
				} // for

				// Near the end of the query fewer than a page of rows follow the value, so earlier
				// rows fill the top. For example, with a page of 11 and only 4 rows after the
				// value, up to 7 previous rows are inserted at the top.
				if (this.Items.Count > 0)
				{
					// Set cache position after last known item
					this.mStream.CurrentObject = this.Items[0].Tag;

					// Load previous items
					pageSize = this.ItemsPerPage - this.Items.Count;
					for (int i = 0; i < pageSize; i++)
					{
                        IListViewItem item = this.mStream.GetPrevious() as IListViewItem;
                        if (item == null)
						{
							break;
						} // if

						this.AddListViewItem(item, true);
					}
				} // if

				// Update selection
				int index = -1;
				for (int i = 0; (i < this.Items.Count) && (index == -1); i++)
				{
					object item = this.Items[i].Tag;
					if (item.Equals(value))
					{
						index = i;
					} // if
				} // for

				// If the reloaded object is not shown, the first row is selected instead.
				if (index == -1)
				{
					index = 0;
				} // if

				this.Items[index].Selected = true;
			} // if
		}

		public void RefreshList(IListViewItem value)
		{
			// Reload data
			value = this.mStream.Reload(value) as IListViewItem;			

			if (value != null)
			{
				// Clear items
				this.Items.Clear();

				// Reload page
				int pageSize = this.ItemsPerPage;
				for (int i = 0; i < pageSize; i++)
				{
					IListViewItem item = this.mStream.GetNext() as IListViewItem;
					if (item == null)
					{
						break;
					} // if

					this.AddListViewItem(item, false);
				} // for

				if (this.Items.Count > 0)
				{
					// Set cache position after last known item
					this.mStream.CurrentObject = this.Items[0].Tag;

					// Load previous items
					pageSize = this.ItemsPerPage - this.Items.Count;
					for (int i = 0; i < pageSize; i++)
					{
						IListViewItem item = this.mStream.GetPrevious() as IListViewItem;
						if (item == null)
						{
							break;
						} // if

						this.AddListViewItem(item, true);
					}
				} // if

				// Update selection
				int index = -1;
				for (int i = 0; (i < this.Items.Count) && (index == -1); i++)
				{
					IListViewItem item = this.Items[i].Tag as IListViewItem;
					if (item.Equals(value))
					{
						index = i;
					} // if
				} // for

				if (index == -1)
				{
					index = 0;
				} // if

				this.Items[index].Selected = true;
			} // if
        }
        #endregion


        /// <summary>
        /// Moves selection to the next item
        /// </summary>
        public void Down()
		{
			// Within the page only the selection moves. At the last row the page scrolls by one
			// object fetched from the stream.
			if ((this.SelectedIndices.Count == 1)
				&& (this.SelectedIndices[0] != this.Items.Count - 1))
			{
				int index = this.SelectedIndices[0];

                // Select next item
                if (((index + 1) >= 0) && ((index + 1) < this.Items.Count))
				{
					this.Items[index + 1].Selected = true;
				} // if
				if ((index >= 0) && (index < this.Items.Count))
				{
					// Deselect current item
					this.Items[index].Selected = false;
				} // if
            }
            else
			{
				if (this.Items.Count > 0)
				{
					// Move cache position to last item in list
					this.mStream.CurrentObject = this.Items[this.Items.Count - 1].Tag;

					// Get next item from list
                    object o = this.mStream.GetNext();
                    if (o != null)
					{
						// Move list 
						this.mLock = true;
						try
						{
							// Keeps the number of shown rows at one page.
							if (this.Items.Count >= this.ItemsPerPage)
							{
								this.Items.RemoveAt(0);
							} // if
                            IListViewItem iitem = o as IListViewItem;
                            if (iitem != null)
							{
								AddListViewItem(iitem, false);
							} // if
						}
						finally
						{
							this.mLock = false;
						}
					} // if

					// Select last item
					int index = this.Items.Count - 1;
					if ((index) >= 0)
					{
						this.Items[index].Selected = true;
						if ((index - 1) >= 0)
						{
							this.Items[index - 1].Selected = false;
						} // if
					} // if

					// Refresh UI
					this.Update();
				} // if
			} // if
        }

		/// <summary>
		/// Moves selection to the previous item
		/// </summary>
		public void Up()
		{
			// Mirror of Down for the first row: the page scrolls back by one object.
			if ((this.SelectedIndices.Count == 1) 
                && (this.SelectedIndices[0] != 0))
			{
				int index = this.SelectedIndices[0];

                // Select previous item
                if (((index - 1) >= 0) && ((index - 1) < this.Items.Count))
                {
                    this.Items[index - 1].Selected = true;
                } // if
                if ((index >= 0) && (index < this.Items.Count))
				{
					// Deselect current item
					this.Items[index].Selected = false;
				} // if
            }
            else
			{
				if (this.Items.Count > 0)
				{
					// Move cache position to first item in list
					this.mStream.CurrentObject = this.Items[0].Tag;

					// Get previous item from list
					object o = this.mStream.GetPrevious();
					if (o != null)
					{
						// Move list 
						this.mLock = true;
						try
						{
							if (this.Items.Count >= this.ItemsPerPage)
							{
								this.Items.RemoveAt(this.Items.Count - 1);
							} // if
                            IListViewItem iitem = o as IListViewItem;
                            if (iitem != null)
							{
								AddListViewItem(iitem, true);
							} // if
						}
						finally
						{
							this.mLock = false;
						}
					} // if

					// Select first item
					this.Items[0].Selected = true;
					if (this.Items.Count > 1)
					{
						this.Items[1].Selected = false;
					} // if

					// Refresh UI
					this.Update();
				} // if
			} // if
        }

		/// <summary>
		/// Moves selection to next page
		/// </summary>
		public void PageDown()
		{
			if (this.Items.Count > 0)
			{
				// Pages only when nothing is selected or the last row is selected; otherwise only
				// the selection moves to the last row below.
				if ((this.SelectedIndices.Count == 0) 
					|| (this.SelectedIndices[0] == this.Items.Count - 1))
				{
					// More selection
					this.mLock = true;
					try
					{
						int pageSize = this.ItemsPerPage;

						// Set current item to last item in select range
						this.mStream.CurrentObject = this.Items[this.Items.Count - 1].Tag;

						// Get next page
						ArrayList tmp = new ArrayList();
						for (int i = 0; i < pageSize; i++)
						{
							object o = this.mStream.GetNext();
							if (o == null)
							{
								break;
							} // if

							tmp.Add(o);
						} // for

						if (tmp.Count > 0)
						{
							// Get remaining items from original list
							pageSize -= tmp.Count;
							for (int i = 0; i < pageSize; i++)
							{
								int index = this.Items.Count - 1 - i;
								if ((index >= 0) && (index < this.Items.Count))
								{
									tmp.Insert(0, this.Items[index].Tag);
								} // if
							} // for

							// Refresh view
							this.Items.Clear();
							for (int i = 0; i < tmp.Count; i++)
							{
								object item = tmp[i];

                                IListViewItem iitem = item as IListViewItem;
                                if (iitem != null)
								{
									this.AddListViewItem(iitem, false);
								} // if
							} // for
						} // if
                    }
                    finally
					{
						this.mLock = false;
					}
				} // if
			} // if
            
			int index2 = this.Items.Count - 1;
			if (index2 >= 0)
			{				
				// Update selection
				this.Items[index2].Selected = true;
				if ((index2 - 1) >= 0)
				{
					this.Items[index2 - 1].Selected = false;
				} // if
			} // if

			// Refresh UI
			this.Update();
		}

		/// <summary>
		/// Moves selection to previous page
		/// </summary>
		public void PageUp()
		{
			if (this.Items.Count > 0)
			{
				if ((this.SelectedIndices.Count == 0) 
					|| (this.SelectedIndices[0] == 0))
				{
					// More selection
					this.mLock = true;
					try
					{
						int pageSize = this.ItemsPerPage;

						// Set current item to last item in select range
						this.mStream.CurrentObject = this.Items[0].Tag;

						// Get next page
						ArrayList tmp = new ArrayList();
						for (int i = 0; i < pageSize; i++)
						{
							object o = this.mStream.GetPrevious();
							if (o == null)
							{
								break;
							} // if

                            IListViewItem item = o as IListViewItem;
                            if (item != null)
							{
								tmp.Insert(0, item);
							} // if
							else
							{
								tmp.Insert(0, o);
							} // else
						} // for

						if (tmp.Count > 0)
						{
							// Get remaining items from original list
							pageSize -= tmp.Count;
							for (int i = 0; (i < pageSize) && (i < this.Items.Count); i++)
							{
								tmp.Add(this.Items[i].Tag);
							} // for

							// Refresh view
							this.Items.Clear();
							for (int i = 0; i < tmp.Count; i++)
							{
								object item = tmp[i];

                                IListViewItem iitem = item as IListViewItem;
                                if (iitem != null)
								{
									this.AddListViewItem(iitem, false);
								} // if
							} // for
						} // if
					} // i
					finally
					{
						this.mLock = false;
					}
				} // if
			} // if

			if (this.Items.Count > 0)
			{
				// Update selection
				this.Items[0].Selected = true;
				if (this.Items.Count > 1)
				{
					this.Items[1].Selected = false;
				} // if
			} // if

			// Refresh UI
			this.Update();
		}

		/// <summary>
		/// Adds new item to list
		/// </summary>
		/// <param name="item">Item to be added</param>
		/// <param name="insert">Indicates whether to insert item at top of list</param>
		private void AddListViewItem(IListViewItem iitem, bool insert)
		{
			ListViewItem item;
			if (insert)
			{
				// Column 0 becomes the item text; the other columns are added as subitems in
				// order.
				item = this.Items.Insert(0, iitem.ColumnText(0, this.UserData));
			} // if
			else
			{
				item = this.Items.Add(iitem.ColumnText(0, this.UserData));
			} // else

			item.Tag = iitem;
			for (int i = 1; i < this.Columns.Count; i++)
			{
				item.SubItems.Add(iitem.ColumnText(i, this.UserData));
			} // for
        }

		/// <summary>
		/// Gets the number of items in the top page shown in the list view
		/// </summary>
		/// <param name="top">Gets set with offset to first page item</param>
		/// <param name="height">Gets set with the height of the items on the page</param>
		/// <param name="border">Gets set with the size of the border</param>
		/// <returns>Gets the number of items</returns>
		private int GetItemsPerPage(out int top, out int height, out int border)
		{
			// The 1x1 default gives a row height of 1 when there are no items or an icon view is
			// used.
			Rectangle top_item = new Rectangle(0, 0, 1, 1);

            // Get rectangle of top item
            if ((this.View != View.SmallIcon) && (this.View != View.LargeIcon) && (this.Items.Count > 0))
			{
				int count = this.Items.Count;
				if (count == 0)
				{
					this.Items.Add("");
				} // if

				top_item = this.GetItemRect(this.TopItem.Index);

				if (count == 0)
				{
					this.Items.RemoveAt(0);
				} // if
			} // if

			top = top_item.Top;
			height = top_item.Height;

			// Get border height
			if (this.BorderStyle == BorderStyle.Fixed3D)
			{
				border = SystemInformation.Border3DSize.Height;
			} // if
			else if (this.BorderStyle == BorderStyle.FixedSingle)
			{
				border = SystemInformation.Border3DSize.Height;
			} // else if
			else
			{
				border = 0;
			} // else

			// For example, a height of 200, a border of 2, top 0 and a row height of 17 give (200
			// - 4 - 0) / 17 = 11 rows.
			return ((this.Height - 2 * border) - top_item.Top) / top_item.Height;
		}

		#endregion
		#region Wndows message handlers

        /// <summary>
        /// Derivation for keypad handling
        /// </summary>
        /// <param name="e">Event arguments relating to a key event</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Handle limited cache list view keys
            if (this.Items.Count > 0)
            {
                // The stream is only asked to scroll when the key would leave the shown page; the
                // base class then handles the move within the page.
                switch (e.KeyCode)
                {
                    case Keys.Down:
                        if ((this.SelectedIndices.Count > 0) &&
                            (this.SelectedIndices[this.SelectedIndices.Count - 1] == this.Items[this.Items.Count - 1].Index))
                        {
                            this.Down();
                        } // if
                        break;

                    case Keys.Up:
                        if ((this.SelectedIndices.Count > 0) &&
                            (this.SelectedIndices[0] == this.Items[0].Index))
                        {
                            this.Up();
                        } // if
                        break;

                    case Keys.PageDown:
                        if ((this.SelectedIndices.Count > 0) &&
                            (this.SelectedIndices[this.SelectedIndices.Count - 1] == this.Items[this.Items.Count - 1].Index))
                        {
                            this.PageDown();
                        } // if
                        break;

                    case Keys.PageUp:
                        if ((this.SelectedIndices.Count > 0) &&
                            (this.SelectedIndices[0] == this.Items[0].Index))
                        {
                            this.PageUp();
                        } // if
                        break;
                } // switch
            } // if

            // Call base class implementation
            base.OnKeyDown(e);

            // Call double click on forcus if just single item is selected
            if (this.SelectedItems.Count == 1)
            {
                switch (e.KeyCode)
                {
                    // Enter or Space on a single selected row acts like a double click.
                    case Keys.Enter:
                    case Keys.Space:
                        this.OnDoubleClick(new EventArgs());
                        break;
                } // switch
            } // if
        }

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			int pageSize = this.ItemsPerPage;
            // Each wheel notch is 120 units, and integer division drops partial deltas. For
            // example, -120 with 3 scroll lines gives -3, which calls Down three times.
            int lines = e.Delta / 120 * SystemInformation.MouseWheelScrollLines;
			if (lines < 0)
			{
				for (int i = 0; i < (-lines); i++)
				{
					this.Down();
                } // for
            }
            else
			{
				for (int i = 0; i < lines; i++)
				{
					this.Up();
				} // for
			} // else

			base.OnMouseWheel(e);
		}

		/// <summary>
		/// Base resize handling runs only when the height is not an exact multiple of the row
		/// height. For example, 11 rows of 17 with top 0 and border 2 give 11 * 17 + 0 + 4 = 191.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			if (!this.mLock)
			{
				// Determine top and height of item size
				int top, height, border;
				int pageSize = this.GetItemsPerPage(out top, out height, out border);

				// Compute allowed height
				height = pageSize * height + top + 2 * border;

				if (this.Height != height)
				{
					base.OnResize(e);
				} // if
            }
		}

		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CachedListView));
			this.SuspendLayout();
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
        }
		#endregion
	}

	#region Object collection handling

	/// <summary>
	/// Object wrapper
	/// </summary>
    public class CachedObjectStream : IDisposable
    {
        #region Member variables

        /// <summary>
        /// Set by Dispose and read by the worker after each wake-up.
        /// </summary>
        private bool mIsDisposed = false;
        /// <summary>
        /// Object fetcher
        /// </summary>
        private IGetter mGetter;

        /// <summary>
        /// Caches
        /// [0] first cache
        /// [1] current cache
        /// [2] last cache
        /// </summary>
        private System.Collections.ArrayList[] mCaches = new System.Collections.ArrayList[]
	        { 
		        System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList()),
                System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList()),
                System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList())
	        };
        /// <summary>
        /// Current object
        /// </summary>
        private object mCurrentObject = null;
        /// <summary>
        /// Last object prior to EOF
        /// </summary>
        private object mPreviousObject = null;
        /// <summary>
        /// Next object after EOF
        /// </summary>
        private object mNextObject = null;

        /// <summary>
        /// Indicates caches contain the first object of the opened query
        /// </summary>
        private bool mBOF = true;
        /// <summary>
        /// Indicates caches contain the last object of the opened query
        /// </summary>
        private bool mEOF = true;
        private ArrayList mRefillList = null;

        /// <summary>
        /// Size of paging
        /// </summary>
        private int mPageSize = 60; // must be an even value


        /// <summary>
        /// Size of loading page
        /// Chunk size in wich data is loaded
        /// </summary>
        private int mLoadPageSize = 30; // mPageSize / 2

        /// <summary>
        /// Mutex to protect data access
        /// </summary>
        private System.Threading.Mutex mMutex = new System.Threading.Mutex(false, "CacheThreadMutex");
        /// <summary>
        /// Signals worker thread event
        /// </summary>
        private System.Threading.AutoResetEvent mSignal = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Signals thread done state
        /// </summary>
        private System.Threading.ManualResetEvent mDone = new System.Threading.ManualResetEvent(false);
        /// <summary>
        /// Thread context
        /// </summary>
        private System.Threading.Thread mCacheThread;

        /// <summary>
        /// Size of the top pagebreak in caches
        /// </summary>
        private int mTopMark = 10;
        /// <summary>
        /// Size of the bottom page break in caches
        /// </summary>
        private int mBotMark = 50;

        /// <summary>
        /// Cancel flag
        /// </summary>
        private bool mCancelPending = false;


        #endregion

        #region Construction and destruction

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="getter">Object fetcher</param>
        public CachedObjectStream(IGetter getter)
        {
            // Remember object fetcher
            this.mGetter = getter;

            // Start cache thread
            this.mCacheThread = Utility.CreateThread(new System.Threading.ThreadStart(this.CacheThreadStart));
            this.mCacheThread.Name = "Cache Thread";
            this.mCacheThread.IsBackground = true;
            this.mCacheThread.Start();
        }

        #endregion
        #region CachecObjectStream IGetter Signature
        /// <summary>
        /// Gets or sets the object fetcher
        /// </summary>
        public IGetter Getter
        {
            get
            {
                return this.mGetter;
            }
            set
            {
                this.mGetter = value;
                // Just reload caches
                this.Init();
            }
        }
        #endregion
        #region Public access methods 
        /// <summary>
        /// Both end flags are cleared so the worker treats the query as unbounded until fetches
        /// prove otherwise.
        /// </summary>
        public void Init()
        {
            this.mBOF = false;
            this.mEOF = false;

            this.mCurrentObject = null;
            this.mPreviousObject = null;
            this.mNextObject = null;

            this.Reload(null);
        }

        /// <summary>
        /// Gets the object following the current object position
        /// </summary>
        /// <returns>Object or null</returns>
        public object GetNext()
        {
            // Cursor state: mCurrentObject is the object the next call returns. mPreviousObject is
            // set after a forward step, and mNextObject after a backward step or when the end is
            // reached. When current equals next, the cursor sits at the end and the call returns
            // null.
            object result = null;

            int cacheIndex = -1;
            try
            {
                // Enter mutex
                this.mMutex.WaitOne();

                // Handle duplicate sequential object 
                bool isDup = ((this.mCurrentObject != null) && (this.mCurrentObject.Equals(this.mNextObject)));

                // Load object from prior fetch rollover to normal loop
                if ((this.mCurrentObject == null) && (this.mNextObject != null))
                {
                    try
                    {
                        int index = this.IndexOf(this.mNextObject, out cacheIndex);
                        if (index > -1)
                        {
                            this.mCurrentObject = this.mNextObject;
                            this.mNextObject = null;
                        } // if
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // Release sync
                        this.MonitorExit(cacheIndex);
                    }
                } // if

                if (!isDup)
                {
                    // Move position to next object
                    if ((this.mPreviousObject == null) && (this.mNextObject != null))
                    {
                        this.mPreviousObject = this.mCurrentObject;
                        this.mCurrentObject = this.mNextObject;
                    } // if

                    // Get current object
                    result = this.mCurrentObject;
                } // if

                if (this.mCurrentObject != null)
                {
                    if (!isDup)
                    {
                        // Prepare current object for next GetNext operation
                        this.mPreviousObject = this.mCurrentObject;
                        this.mNextObject = null;

                        // Refill caches
                        cacheIndex = -1;
                        int index = this.IndexOf(this.mCurrentObject, out cacheIndex);

                        // Determine active cache index
                        int cacheActive = (this.mCaches[2].Count == 0)
                            ? ((this.mCaches[1].Count == 0) ? 0 : 1)
                            : 2;

                        // Refill caches
                        while ((this.mEOF == false) && ((cacheIndex == cacheActive) && (index == this.mCaches[cacheActive].Count - 1) || (cacheIndex == -1)))
                        {
                            // Release mutex to give thread chance to refill cache
                            this.MonitorExit(cacheIndex);
                            this.mMutex.ReleaseMutex();

                            // Signal worker thread
                            this.mSignal.Set();

                            // Wait for worker thread
                            this.mDone.WaitOne();

                            // Acquire cache mutex
                            this.mMutex.WaitOne();

                            // Get updated cache index
                            cacheIndex = -1;
                            index = this.IndexOf(this.mCurrentObject, out cacheIndex);

                            // Determinate updated active cache index
                            cacheActive = (this.mCaches[2].Count == 0)
                                ? ((this.mCaches[1].Count == 0) ? 0 : 1)
                                : 2;
                        } // if

                        // Try to get next object from caches
                        object o = null;
                        if (index > -1)
                        {
                            // Get index of next item
                            index++;

                            if (index < this.mCaches[cacheIndex].Count)
                            {
                                // Get next item from cache
                                o = this.mCaches[cacheIndex][index];
                            } // if
                            else
                            {
                                // Get next item from next cache
                                if (cacheIndex + 1 < 3)
                                {
                                    lock (this.mCaches[cacheIndex + 1].SyncRoot)
                                    {
                                        if (this.mCaches[cacheIndex + 1].Count > 0)
                                        {
                                            o = this.mCaches[cacheIndex + 1][0];
                                        } // if

                                        // Wake up thread since we changed cache index
                                        System.Threading.Monitor.PulseAll(this.mCaches[cacheIndex + 1].SyncRoot);
                                    }
                                } // if
                            } // else
                        } // if

                        // With no next object, current and next are set equal. This marks the end,
                        // so the following call returns null through isDup.
                        if (o == null)
                        {
                            // Just do nothing
                            this.mCurrentObject = result;
                            this.mNextObject = result;
                        } // if
                        else
                        {
                            // Move on
                            this.mCurrentObject = o;
                        } // else
                    }
                    else
                    {
                        // Reached after returning null at the end. The cursor is cleared so a
                        // later GetPrevious can step back from mPreviousObject.
                        if (this.mPreviousObject != null)
                        {
                            // this might have been a new loaded value
                            this.mCurrentObject = null;
                            this.mNextObject = null;
                        }
                        else if ((this.mCurrentObject != null) && (this.mCurrentObject.Equals(this.mNextObject)))
                        {
                            // Reset cursor
                            this.mPreviousObject = this.mCurrentObject;
                            this.mCurrentObject = null;
                            this.mNextObject = null;
                        } // if
                    } // else
                } // if
            }
            finally
            {
                // Release sync
                this.MonitorExit(cacheIndex);

                // Signal thread
                if (result != null)
                {
                    this.mSignal.Set();
                } // if

                // Leave mutex
                this.mMutex.ReleaseMutex();
            }

            // Return result
            return result;
        }

        /// <summary>
        /// Gets the object preceeding the current object position
        /// </summary>
        /// <returns>Object or null</returns>
        public object GetPrevious()
        {
            int cacheIndex = -1;
            try
            {
                // Enter mutex
                this.mMutex.WaitOne();

                if (this.mCurrentObject != null)
                {
                    // After a forward step the cursor points one ahead, so it is first moved back
                    // onto the last returned object.
                    if ((this.mPreviousObject != null) && (this.mNextObject == null))
                    {
                        // Prepare cache for next fetch
                        object temp = this.mCurrentObject;
                        this.mCurrentObject = this.mPreviousObject;
                        this.mNextObject = temp;
                        this.mPreviousObject = null;
                    } // if

                    // Prepare current object for next GetPrevious operation
                    this.mPreviousObject = null;
                    this.mNextObject = this.mCurrentObject;

                    try
                    {
                        cacheIndex = -1;
                        int index = this.IndexOf(this.mCurrentObject, out cacheIndex);

                        // Refill caches
                        while ((this.mBOF == false) && ((cacheIndex == 0) && (index == 0) || (cacheIndex == -1)))
                        {
                            // Release mutex to give thread chance to refill cache
                            this.MonitorExit(cacheIndex);
                            this.mMutex.ReleaseMutex();

                            // Signal worker thread
                            this.mSignal.Set();

                            // Wait for worker thread
                            this.mDone.WaitOne();

                            // Acquire cache mutex
                            this.mMutex.WaitOne();

                            // Get updated cache index
                            cacheIndex = -1;
                            index = this.IndexOf(this.mCurrentObject, out cacheIndex);
                        } // if

                        // Try to get previous object from caches
                        object o = null;
                        if (index > -1)
                        {
                            // Get index of previous item
                            index--;

                            if (index > -1)
                            {
                                // Get previous item from cache
                                o = this.mCaches[cacheIndex][index];
                            } // if
                            else
                            {
                                // Get previous item from prev cache
                                if (cacheIndex - 1 > -1)
                                {
                                    // Release the current cache first so caches are only taken in ascending order
                                    int prevIndex = cacheIndex - 1;
                                    this.MonitorExit(cacheIndex);
                                    cacheIndex = -1;
                                    lock (this.mCaches[prevIndex].SyncRoot)
                                    {
                                        if (this.mCaches[prevIndex].Count > 0)
                                        {
                                            o = this.mCaches[prevIndex][this.mCaches[prevIndex].Count - 1];
                                        } // if

                                        // Wake up thread since we changed cache index
                                        System.Threading.Monitor.PulseAll(this.mCaches[prevIndex].SyncRoot);
                                    }
                                } // if
                            } // else
                        } // if

                        // Do not move on if no further item is available
                        if (o == null)
                        {
                            // Just do nothing
                            this.mCurrentObject = null;
                        } // if
                        else
                        {
                            // Move on
                            this.mCurrentObject = o;
                        } // else
                    }
                    finally
                    {
                        // Release sync
                        this.MonitorExit(cacheIndex);
                    }
                }
                else // if (this.mCurrentObject != null)
                {
                    // After GetNext ran past the end, stepping back returns the last object that
                    // was handed out.
                    if (this.mPreviousObject != null)
                    {
                        try
                        {
                            cacheIndex = -1;
                            int index = this.IndexOf(this.mPreviousObject, out cacheIndex);
                            if (index > -1)
                            {
                                this.mCurrentObject = this.mPreviousObject;
                                this.mNextObject = this.mCurrentObject;
                                this.mPreviousObject = null;
                            } // if
                        }
                        finally
                        {
                            // Release sync
                            this.MonitorExit(cacheIndex);
                        }
                    } // if
                } // else
            }
            finally
            {
                // Signal thread
                if (this.mCurrentObject != null)
                {
                    this.mSignal.Set();
                } // if

                // Leave mutex
                this.mMutex.ReleaseMutex();
            }

            // Return current object which is previous object
            return this.mCurrentObject;
        }

        public object CurrentObject
        {
            get
            {
                return this.mCurrentObject;
            }
            // Setting the position moves the cursor to a cached object by stepping with GetNext or
            // GetPrevious. Positions are computed as absolute indexes across the three caches. For
            // example, if the value is at index 5 of cache 1, it is at 60 + 5 = 65; if the current
            // object is at index 58 of cache 0, the offset is 7, giving seven GetNext calls. A
            // value not in the caches triggers a full Reload instead.
            set
            {
                if (value != null)
                {
                    int offset = 0;
                    bool reload = false;
                    try
                    {
                        // Enter mutex
                        this.mMutex.WaitOne();

                        // Force sync on all caches and get monitor lock
                        this.LockAll();

                        // Look for requested item
                        int ci;
                        int index1 = this.IndexOf(value, out ci);

                        if (index1 != -1)
                        {
                            // Release mutex
                            this.MonitorExit(ci);

                            // Get position of the requested item
                            if (this.mPreviousObject != null)
                            {
                                index1++;
                            } // if
                            if (ci > 0)
                            {
                                index1 += this.mCaches[0].Count;
                            } // if
                            if (ci > 1)
                            {
                                index1 += this.mCaches[1].Count;
                            } // if

                            // Look for current item
                            object current = null;
                            // At either end of the query the cursor may be empty or sitting on the
                            // end marker, so the reference position comes from the previous or
                            // next object instead.
                            if (((this.mCurrentObject == null) ||
                                this.mCurrentObject.Equals(this.mPreviousObject))
                                && (this.mBOF || this.mEOF))
                            {
                                if (this.mPreviousObject != null)
                                {
                                    current = this.mPreviousObject;
                                } // if
                                else
                                {
                                    index1++;
                                    current = this.mNextObject;
                                } // else
                            } // if
                            else
                            {
                                current = this.mCurrentObject;
                            } // else
                            if (current != null)
                            {
                                // Look for current item
                                int index2 = this.IndexOf(current, out ci);
                                if (index2 != -1)
                                {
                                    // Release mutex
                                    this.MonitorExit(ci);

                                    // Get position of the current item
                                    if (current.Equals(this.mPreviousObject))
                                    {
                                        index2++;
                                        if (this.mCurrentObject == null)
                                        {
                                            index2++;
                                        } // if
                                    } // if
                                    if (ci > 0)
                                    {
                                        index2 += this.mCaches[0].Count;
                                    } // if
                                    if (ci > 1)
                                    {
                                        index2 += this.mCaches[1].Count;
                                    } // if
                                } // if

                                // Compute offset if both items have been found
                                if ((index1 > -1) && (index2 > -1))
                                {
                                    offset = index1 - index2;
                                } // if
                            } // if
                        }
                        else
                        {
                            // Refresh caches once all locks are released
                            reload = true;
                        } // else
                    }
                    finally
                    {
                        // Skip runs only after all locks are released, because each step takes the
                        // mutex and cache monitors itself.
                        this.UnlockAll();
                        this.mMutex.ReleaseMutex();
                    }

                    if (reload)
                    {
                        value = this.Reload(value);
                    } // if

                    if (offset != 0)
                    {
                        this.Skip(offset);
                    } // if
                } // if
            }
        }

        /// <summary>
        /// Skip method, no cache reload
        /// </summary>
        /// <param name="offset">Page offset</param>
        public void Skip(int offset)
        {
            if (offset >= 0)
            {
                for (int i = 0; i < offset; i++)
                {
                    this.GetNext();
                } // for
            }
            else
            {
                for (int i = 0; i < (-offset); i++)
                {
                    this.GetPrevious();
                } // for
            } // else					
        }

        /// <summary>
        /// Reloads object to position value at the start of the cache
        /// </summary>
        /// <param name="value">Value to position at the start of the cache</param>
        /// <returns></returns>
        public object Reload(object value)
        {
            // Waits until the worker is idle before handing it a new refill list.
            this.mDone.WaitOne(); // wait for thread to be done
            ArrayList tmp;
            // Each query asks for a single row, only to find the anchor object. The worker fills
            // the caches from this list, and the incomplete-cache path then extends it in steps of
            // mLoadPageSize.
            if (value == null)
            {
                // Get first page
                tmp = this.Getter.GetFirstPage(1);
            }
            else
            {
                // Get first records
                tmp = this.Getter.GetNextPage(value, 1);
            } // else
            if ((tmp != null) && (tmp.Count > 0))
            {
                value = tmp[0];
            }
            else
            {
                value = null;
            } // else

            if (value != null)
            {
                // Reload caches
                this.mRefillList = tmp;

                // Wait till caches are reloaded
                while (this.mRefillList != null)
                {
                    this.mSignal.Set();
                    this.mDone.WaitOne();
                }
            } // if

            // Returns the first object actually found, which may differ from the value requested,
            // or null if the query returned nothing.
            return value;
        }
        #endregion

        #region Helper methods

        /// <summary>
        /// Gets the first appearance of value within caches
        /// </summary>
        /// <param name="value">Value to look for</param>
        /// <param name="cacheIndex">Index of the cache value was found at</param>
        /// <returns>Index within cache or -1 if not found</returns>
        private int IndexOf(object value, out int cacheIndex)
        {
            cacheIndex = -1;
            int index = -1;

            // Search in each cache
            for (int i = 0; i < 3; i++)
            {
                System.Threading.Monitor.Enter(this.mCaches[i].SyncRoot);
                try
                {
                    index = this.mCaches[i].IndexOf(value);
                    if (index > -1)
                    {
                        cacheIndex = i;
                        break;
                    } // if
                }
                finally
                {
                    // Release sync if value was not found in cache
                    if (cacheIndex == -1)
                    {
                        // Only caches that did not contain the value are released here; the cache
                        // holding the match stays locked for the caller.
                        this.MonitorExit(i);
                    } // if
                }
            } // for

            return index;
        }

        #endregion
        #region Thread context

        /// <summary>
        /// Thread context entry
        /// </summary>
        private void CacheThreadStart()
        {
            // Worker loop: each pass sets mDone, waits for mSignal, clears mDone, then refills or
            // shifts the caches. Callers that wait on mDone resume only while the worker is idle
            // between passes.
            try
            {
                int timeout = -1;
                while (this.mCancelPending == false)
                {
                    bool hasMutex = false;
                    try
                    {
                        // Set done flag
                        this.mDone.Set();

                        // Wait for signal to act
                        this.mSignal.WaitOne(timeout, false);

                        // Dispose sets this flag before signalling, so the wake-up it causes ends
                        // the loop instead of running another pass.
                        if (this.mIsDisposed == true)
                        {
                            break;
                        }

                        timeout = -1;

                        // Reset done flag
                        this.mDone.Reset();

                        // Force refill of caches if necessary
                        if ((this.mRefillList != null) && (this.mRefillList.Count > 0))
                        {
                            // Refill prevent concurrent access and
                            // EOF / BOF setting after refill, but
                            // before positioning
                            try
                            {
                                // Prevent concurrent access
                                hasMutex = true;
                                this.mMutex.WaitOne();

                                // Force sync caches
                                this.LockAll();

                                // Reset status flags
                                this.mBOF = false;
                                this.mEOF = false;

                                // Fill caches
                                this.FillCaches(ref this.mRefillList);

                                // Reset current element pointers
                                this.mPreviousObject = null;
                                this.mNextObject = null;

                                // Set current element pointers to the first cached object
                                if (this.mCaches[0].Count > 0)
                                {
                                    this.mPreviousObject = this.mCaches[0][0];

                                    if (this.mCaches[0].Count > 1)
                                    {
                                        this.mCurrentObject = this.mCaches[0][0];
                                    } // if
                                    else
                                    {
                                        this.mCurrentObject = this.mPreviousObject;
                                        this.mPreviousObject = null;
                                    } // else
                                } // if
                            }
                            catch
                            {
                            }
                            finally
                            {
                                this.UnlockAll();
                            }
                        } // if

                        // Get current object
                        object current = this.mCurrentObject;

                        // Check if current is at BOF or EOF
                        if (current != null)
                        {
                            // Once both ends of the query are cached, no further fetching is done.
                            if ((this.mBOF == false) || (this.mEOF == false))
                            {
                                // Count cached objects
                                int count = 0;
                                for (int i = 0; i < 3; i++)
                                {
                                    count += this.mCaches[i].Count;
                                } // for

                                // Do not include synchronization in mutex lock
                                int cacheIndex = -1;

                                // Get index of current object
                                int currIndex = -1;
                                try
                                {
                                    currIndex = this.IndexOf(current, out cacheIndex);
                                }
                                catch
                                {
                                }
                                finally
                                {
                                    this.MonitorExit(cacheIndex);
                                }

                                if (currIndex > -1)
                                {
                                    // Determine what page fill operation is necessary
                                    bool loadBottom = ((cacheIndex == 0) || ((cacheIndex == 1) && (currIndex < this.mTopMark))) && !this.mBOF;
                                    bool loadTop = ((cacheIndex == 2) || ((cacheIndex == 1) && (currIndex > this.mBotMark))) && !this.mEOF;
                                    // The caches hold at most 3 * mPageSize = 180 objects. With
                                    // fewer than that and no end reached, the tail is filled
                                    // first.
                                    bool isIncomplete = ((count < 3 * this.mPageSize) && (this.mEOF == false));
                                    bool doFormatQueryResult = loadBottom || loadTop || isIncomplete;
                                    if (doFormatQueryResult)
                                    {
                                        // Refill caches
                                        ArrayList list = new ArrayList();

                                        // Get current cache items
                                        for (int i = 0; i < 3; i++)
                                        {
                                            list.AddRange(this.mCaches[i]);
                                        } // for

                                        // Determine page size to acquire
                                        int pageSize = 0;
                                        if (isIncomplete == true)
                                        {
                                            // The request is one row larger than needed because
                                            // GetNextPage starts with the anchor row, which is
                                            // already cached and is dropped below. For example,
                                            // with 90 cached objects the shortfall is 180 - 90 =
                                            // 90, capped at mLoadPageSize, so 30 + 1 = 31 rows are
                                            // requested.
                                            pageSize = (3 * this.mPageSize) - list.Count;

                                            // Get the tail of empty caches
                                            //
                                            // Read one page from database (the last item from the previous
                                            // fetch will be one item from the end of the list of items which were
                                            // available up to this point. Simply adding on more than one page
                                            // size items at the end and skiping the first entry will take longer
                                            // to find, hence we just read one more page and remove the first item
                                            // entry which matches the last entry of the current cache items.
                                            ArrayList tmp = this.Getter.GetNextPage(
                                                list[list.Count - 1], System.Math.Min(pageSize, this.mLoadPageSize) + 1);

                                            // Getting no row beyond the anchor means the end of
                                            // the query has been reached.
                                            if ((tmp != null) && (tmp.Count > 1))
                                            {
                                                tmp.RemoveAt(0);
                                                list.AddRange(tmp);
                                            }
                                            else
                                            {
                                                this.mEOF = true;
                                            } // else
                                        }
                                        else if (loadTop || loadBottom)
                                        {
                                            // This is the distance of the cursor from its mark in
                                            // the middle cache, plus a full page when the cursor
                                            // has already left the middle cache. For example,
                                            // loadTop at middle index 55 gives 55 - 10 = 45; it is
                                            // capped at 30, and 31 rows are requested.
                                            pageSize = (loadTop ? (currIndex - this.mTopMark) : (this.mBotMark - currIndex));
                                            if (cacheIndex != 1)
                                            {
                                                pageSize += this.mPageSize;
                                            } // if
                                            if (loadTop)
                                            {
                                                // Pull data from the future
                                                ArrayList tmp = this.Getter.GetNextPage(list[list.Count - 1], 
                                                    System.Math.Min(pageSize, this.mLoadPageSize) + 1);

                                                if ((tmp != null) && (tmp.Count > 1))
                                                {
                                                    tmp.RemoveAt(0);
                                                    list.AddRange(tmp);
                                                }
                                                else
                                                {
                                                    this.mEOF = true;
                                                } // else

                                                // Keeps the window at 180 objects by dropping the
                                                // oldest rows. After rows are dropped the start is
                                                // no longer cached, so mBOF is cleared.
                                                pageSize = list.Count - (3 * this.mPageSize);
                                                if (pageSize > 0)
                                                {
                                                    list.RemoveRange(0, pageSize);

                                                    this.mBOF = false;					// not accurate but will 
                                                } // if
                                            }
                                            else // if (loadBottom == true)
                                            {
                                                // Rewind data into past
                                                ArrayList tmp =this.Getter.GetPrevPage(list[0], 
                                                    System.Math.Min(pageSize, this.mLoadPageSize) + 1);

                                                if ((tmp != null) && (tmp.Count > 1))
                                                {
                                                    // GetPrevPage ends with the anchor row (list[0]),
                                                    // which is already cached, so it is dropped before
                                                    // prepending.
                                                    tmp.RemoveAt(tmp.Count - 1);
                                                    list.InsertRange(0, tmp);
                                                }
                                                else
                                                {
                                                    this.mBOF = true;
                                                } // else

                                                // Mirrors the loadTop trim: the newest rows are
                                                // dropped and mEOF is cleared.
                                                pageSize = list.Count - (3 * this.mPageSize);
                                                if (pageSize > 0)
                                                {
                                                    list.RemoveRange(list.Count - pageSize, pageSize);

                                                    this.mEOF = false;					// not accurate but will
                                                } // if
                                            }
                                        } // else if

                                        // Refill caches
                                        count = list.Count;
                                        this.FillCaches(ref list);

                                        // Schedule thread to run within 10 ms
                                        if ((count < 3 * this.mPageSize) && (this.mEOF == false))
                                        {
                                            timeout = 10;
                                        } // if
                                    } // if
                                } // if
                            } // if
                        } // if
                    }
                    catch
                    {
                        // A failed fetch ends paging in both directions so waiting callers return
                        this.mBOF = true;
                        this.mEOF = true;
                    }
                    finally
                    {
                        if (hasMutex)
                        {
                            this.mRefillList = null;
                            this.mMutex.ReleaseMutex();
                        } // if
                    }
                } // while
            }
            catch (System.Threading.ThreadAbortException)
            {
                // ResetAbort lets the thread leave through finally, so mDone is set for any
                // waiting caller.
                System.Threading.Thread.ResetAbort();
            }
            catch
            {
            }
            finally
            {
                try
                {
                    // mDone is left set on exit so callers waiting on it are not blocked after the
                    // thread ends.
                    this.mDone.Set();
                }
                catch
                {
                }
            }
        }
        #endregion
        #region Synchronization
        /// <summary>
        /// Does nothing for -1, so a result from IndexOf can be passed here whether or not the
        /// value was found.
        /// </summary>
        private void MonitorExit(int cacheIndex)
        {
            if (cacheIndex != -1)
            {
                // PulseAll runs before Exit because Monitor.PulseAll requires the caller to own
                // the lock.
                System.Threading.Monitor.PulseAll(this.mCaches[cacheIndex].SyncRoot);
                System.Threading.Monitor.Exit(this.mCaches[cacheIndex].SyncRoot);
            } // if
        }

        private void LockAll()
        {
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    System.Threading.Monitor.Enter(this.mCaches[i].SyncRoot);
                }
                catch
                {
                }
            } // for
        }

        private void UnlockAll()
        {
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    this.MonitorExit(i);
                }
                catch
                {
                }
            } // for
        }
        #endregion

        #region Cache filling helpers

        /// <summary>
        /// Fills caches with objects inside array list
        /// </summary>
        /// <param name="list">List of objects to fill into the caches</param>
        private void FillCaches(ref ArrayList list)
        {
            // Splits the list into up to three chunks of mPageSize. For example, 130 objects give
            // 60, 60 and 10; 200 objects give 60, 60 and 60, and the last 20 stay in the list. The
            // chunks are removed from the list passed by ref, so the caller's list is consumed.
            try
            {
                // Lock caches
                this.LockAll();

                // Fill caches
                for (int i = 0; i < 3; i++)
                {
                    // Clear cache
                    this.mCaches[i].Clear();

                    // Load cache
                    if ((list != null) && (list.Count > 0))
                    {
                        // A cache that gets no objects is still cleared, so caches after the last
                        // filled one are always empty.
                        int count = System.Math.Min(list.Count, this.mPageSize);
                        this.mCaches[i].AddRange(list.GetRange(0, count));
                        list.RemoveRange(0, count);
                    } // if

                    // Minimize cache
                    this.mCaches[i].TrimToSize();
                } // if
            }
            finally
            {
                // Release caches
                this.UnlockAll();
            }
        }
        #endregion

        #region IDisposable Member

        /// <summary>
        /// The flag is set before signalling so the worker leaves its loop. Join then blocks until
        /// the thread has ended.
        /// </summary>
        public void Dispose()
        {
            if (this.mCacheThread != null)
            {
                this.mIsDisposed = true;
                if (this.mSignal != null)
                {
                    this.mSignal.Set();
                }

                if (this.mCacheThread != null)
                {
                    this.mCancelPending = true;
                    this.mCacheThread.Join();
                } // if
                this.mCacheThread = null;
            } // if
        }

        #endregion
    }
	#endregion
}
