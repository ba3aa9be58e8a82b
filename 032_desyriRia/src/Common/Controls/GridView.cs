/*
 * Draws a scrollable, sortable grid entirely through user painting, pulling each row object and
 * cell value on demand from an IDataGetter instead of hosting a control per cell. Row positions
 * come from the vertical scroll bar's pixel value divided by the row height, and column positions
 * from summed column widths minus the horizontal scroll bar's value; painting, hit testing,
 * keyboard paging and ShowRow all use that same arithmetic. SetDataSource replaces the getter,
 * recomputes the scroll range through ChangedSource and then selects a row, while SetSelectedRow
 * clamps the index, scrolls, repaints and raises SelectionChanged. For virtual sources, vertical
 * scrolling is debounced through a thread-pool timer and a one-slot semaphore before the cached
 * list's view frame is updated and the grid repainted. Clicks in the header change the columns'
 * sort order and raise SortOrderChanged, and dragging within a few pixels of a header boundary
 * resizes that column.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using Infragistics.Win.UltraWinScrollBar;
using System.Diagnostics;
using System.Drawing.Drawing2D;

namespace de.syriRia.Common.Controls
{

  /// <summary>
  /// Grid
  /// </summary>
  public class GridView : System.Windows.Forms.UserControl
  {
    /// <summary>
    /// Theme used for the header background, header cell states and the outer edge when XpStyle is
    /// on; it is only created when XpThemes.IsCompatibleOS is true.
    /// </summary>
    private XpThemes mTheme = null;
    private XpThemes mThemeAdv = null;
    private bool mXpStyle = false;
    /// <summary>
    /// Cleared by SuspendPaint and set again by ResumePaint; while false, PaintAll returns without
    /// drawing anything.
    /// </summary>
    private bool mPaint = true;
    /// <summary>
    /// Vertical scroll bar whose Value is a pixel offset into the full row list, so Value / row
    /// height is the first visible row and Value % row height is how far that row is scrolled out
    /// of view.
    /// </summary>
    private UltraScrollBar mScrollBar = null;
    /// <summary>
    /// Horizontal scroll bar whose Value is subtracted from every column's x position; it lives in
    /// panelPadding, not directly in this control.
    /// </summary>
    private UltraScrollBar mHScrollBar = null;
    private ColumnsCollection mColumns = new ColumnsCollection();
    private IDataGetter mDataGetter = new EmptyDataGetter();
    /// <summary>
    /// Index of the column whose right edge lies within 5 pixels of the cursor in the header, or
    /// -1; OnMouseDown uses it to start a resize drag instead of sorting.
    /// </summary>
    private int mColumnResizing = -1;
    /// <summary>
    /// Column under the cursor in the header, or -1 when the cursor is in the body or outside; it
    /// selects the header cell's hover or pressed state and is the column a left click sorts by.
    /// </summary>
    private int mColumnHot = -1;
    /// <summary>
    /// Body cell under the cursor; PaintCell outlines it and attaches the cell's tooltip to it.
    /// </summary>
    private Cell mCellHot = Cell.Undefined;
    private System.Windows.Forms.ImageList imageList1;
    /// <summary>
    /// Holds EventArgs.Empty when no resize drag is running; during a drag it is the latest mouse
    /// event, whose X is the reference for the next width change.
    /// </summary>
    private EventArgs mLastMouseDown = EventArgs.Empty;
    /// <summary>
    /// Last mouse-up event, kept because OnDoubleClick only receives plain EventArgs without a
    /// position.
    /// </summary>
    private EventArgs mLastMouseUp = EventArgs.Empty;
    /// <summary>
    /// Body row height in pixels (20); all row and scroll arithmetic divides by this value.
    /// </summary>
    private RowSettings mRowSettings = new RowSettings(20);
    /// <summary>
    /// Header height used when the appearance shows a header.
    /// </summary>
    private RowSettings mHeaderSettings = new RowSettings(22);
    private Appearance mRowAppearence = new Appearance();
    private ToolTip toolTip1;
    private bool mMouseDown = false;
    private int mOriginalOffset;
    private GridAppearance mAppearance;
    /// <summary>
    /// Row object of the selected row, fetched from the getter in OnSelectionChanged and
    /// MediGrid_Changed and returned by SelectedData.
    /// </summary>
    private object mSelectedData = null;
    /// <summary>
    /// Index of the selected row; -1 means no selection.
    /// </summary>
    private int mSelectedRow = -1;
    private bool mMultiSortOrder = true;
    private bool mRemoveSelectionOnNoRowClick = false;
    /// <summary>
    /// When true, vertical scrolling repaints through the delayed timer path; when false it
    /// repaints at once.
    /// </summary>
    private bool mIsVirtual = true;
    private bool mHotCell = true;
    private Panel panelPadding;
    private bool mRightMouseCanSelectRow = false;
    private Bitmap mBoolPic = null;
    private Bitmap mBoolPicFalse = null;

    private int mRelativeWidth = 0;
    /// <summary>
    /// One-slot semaphore so at most one delayed refresh runs at a time; requests arriving while
    /// one is in flight are dropped rather than queued.
    /// </summary>
    private Semaphore mRefreshing = new Semaphore(1, 1);
    /// <summary>
    /// Set on the first Dispose call so the cleanup block runs only once.
    /// </summary>
    private bool mDisposing = false;

    /// <summary>
    /// Created stopped (due time Infinite) and re-armed by each vertical scroll change in virtual
    /// mode.
    /// </summary>
    private System.Threading.Timer mScrollDelayTimer = null;

    private System.ComponentModel.IContainer components;


    /// <summary>
    /// Initializes a new instance of the <see cref="GridView"/> class.
    /// </summary>
    public GridView()
    {
      // Initialize must run first because it creates the scroll bars that are added to
      // panelPadding below, and InitializeComponent must run before that because it creates
      // panelPadding.
      this.Initialize();
      this.InitializeComponent();

      panelPadding.Controls.Add(mHScrollBar);
      // Invisible 17-pixel spacer docked right next to the horizontal bar; ChangedSource reaches
      // it as panelPadding.Controls[1] and shows it together with the vertical bar, so it has to
      // be the second control added to the panel.
      Panel panel = new Panel();
      panel.Width = 17;
      panel.Visible = false;
      panel.Dock = DockStyle.Right;
      this.panelPadding.Controls.Add(panel);

      // Default row colours: white rows, system highlight for the selected row with white text,
      // and the control's own font and fore colour.
      mRowAppearence.BackColor = System.Drawing.Color.White;
      mRowAppearence.ForeColor = this.ForeColor;
      mRowAppearence.Font = this.Font;
      mRowAppearence.SelectedBackColor = System.Drawing.SystemColors.Highlight;
      mRowAppearence.SelectedForeColor = System.Drawing.Color.White;

      //create timer for delayed refresh for smoother scrolling
      mScrollDelayTimer = new System.Threading.Timer(this.DelayedRefresh, null, Timeout.Infinite, Timeout.Infinite);
    }

    /// <summary>
    /// The finalizer releases the two checkbox bitmaps; after Dispose has run they are already null
    /// and nothing is done here.
    /// </summary>
    ~GridView()
    {
      if (mBoolPic != null) mBoolPic.Dispose();
      if (mBoolPicFalse != null) mBoolPicFalse.Dispose();
    }

    /// <summary>
    /// Releases the unmanaged resources used by the <see cref="T:System.ComponentModel.Component"/> and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
      // Only the first call does the cleanup; base.Dispose is still called on every call.
      if (!mDisposing)
      {
        mDisposing = true;

        // The grid disposes its data source when that source is IDisposable, the same as
        // SetDataSource does when a source is replaced, so a caller should not keep using a source
        // it handed over.
        if (mDataGetter != null && mDataGetter.Source is IDisposable)
          ((IDisposable) mDataGetter.Source).Dispose();
        mDataGetter = null;

        if (disposing && (components != null)) {
          components.Dispose();
        }
        if (mBoolPic != null) {
          mBoolPic.Dispose();
          mBoolPic = null;
        }
        if (mBoolPicFalse != null) {
          mBoolPicFalse.Dispose();
          mBoolPicFalse = null;
        }
        mAppearance = null;

        if (mTheme != null)
        {
          mTheme.Dispose();
          mTheme = null;
        }

        if (mThemeAdv != null)
        {
          mThemeAdv.Dispose();
          mTheme = null;
        }

        // Disposing the timer stops further DelayedRefresh callbacks from the thread pool.
        if (mScrollDelayTimer != null)
        {
          mScrollDelayTimer.Dispose();
          mScrollDelayTimer = null;
        }
      }
      base.Dispose(disposing);
    }

    #region Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridView));
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.panelPadding = new System.Windows.Forms.Panel();
      this.SuspendLayout();
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "");
      this.imageList1.Images.SetKeyName(1, "");
      this.imageList1.Images.SetKeyName(2, "");
      this.imageList1.Images.SetKeyName(3, "");
      // 
      // panelPadding
      // 
      this.panelPadding.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.panelPadding, "panelPadding");
      this.panelPadding.Name = "panelPadding";
      this.Controls.Add(this.panelPadding);
      this.DoubleBuffered = true;
      this.Name = "GridView";
      resources.ApplyResources(this, "$this");
      this.Load += new System.EventHandler(this.GridView_Load);
      this.ResumeLayout(false);

    }
    #endregion



    /// <summary>
    /// Gets or sets the selected data row.
    /// </summary>
    /// <value>The selected data row.</value>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public object SelectedData
    {
      get
      {
        return this.mSelectedData;
      }
      set
      {
        // The object is turned into an index with IList.IndexOf on the getter's source, so the
        // source must be an IList; an object not in the list gives -1 and clears the selection,
        // and mSelectedData itself is updated by OnSelectionChanged.
        if (this.DataGetter != null && this.DataGetter.Source != null)
        {
          this.SelectedRow = ((IList)this.DataGetter.Source).IndexOf(value);
        }
      }
    }


    /// <summary>
    /// Gets or sets a value indicating whether to use hot cell feature.
    /// </summary>
    /// <value><c>true</c> if hot cell should be set; otherwise, <c>false</c>.</value>
    [DefaultValue(true)]
    [Category("Grid")]
    public bool HotCell
    {
      get
      {
        return this.mHotCell;
      }
      set
      {
        this.mHotCell = value;
        this.CustomRefresh();
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether Shift can be used for sorting multiple columns.
    /// </summary>
    /// <value><c>true</c> if <see cref="MultiSortOrder"/> should be set; otherwise, <c>false</c>.</value>
    [DefaultValue(true)]
    [Category("Grid")]
    public bool MultiSortOrder
    {
      get
      {
        return this.mMultiSortOrder;
      }
      set
      {
        // Switching the option clears the current sort order, so a multi-column sort never
        // outlives turning multi-sort off.
        if (value != this.mMultiSortOrder)
        {
          this.mMultiSortOrder = value;
          this.Columns.SortOrder.Clear();
          this.CustomRefresh();
        }
      }
    }

    /// <summary>
    /// Gets the Row appearence.
    /// </summary>
    /// <value>The <see cref="Appearance" /> for rows.</value>
    [Browsable(false)]
    public Appearance RowAppearence
    {
      get
      {
        return this.mRowAppearence;
      }
    }

    /// <summary>
    /// Gets the sort order.
    /// </summary>
    /// <returns></returns>
    public string[] GetSortOrder()
    {
      // Returns the property paths of every sorted column in the order the columns were added to
      // SortOrder. For a descending column each path's leading "-" is toggled: paths {"Name",
      // "-Date"} become "-Name" and "Date"; ascending columns keep their paths as they are.
      List<string> result = new List<string>();
      foreach (Column column in this.Columns.SortOrder)
      {
        for (int i = 0; i < column.GetSortOrderPropertyPaths().Length; i++)
        {
          string str = column.GetSortOrderPropertyPaths()[i];
          if (column.SortOrder == SortOrder.Descending)
          {
            if (str.StartsWith("-"))
            {
              str = str.Substring(1);
            }
            else
            {
              str = "-" + str;
            }
          }
          result.Add(str);
        }
      }
      return result.ToArray();
    }

    /// <summary>
    /// Gets or sets a value indicating whether to use the themed display.
    /// </summary>
    /// <value><c>true</c> if xp style should be set; otherwise, <c>false</c>.</value>
    [DefaultValue(false)]
    [Category("Grid")]
    public bool XpStyle
    {
      get
      {
        return this.mXpStyle;
      }
      set
      {
        this.mXpStyle = value;
        this.CustomRefresh();
      }
    }

    /// <summary>
    /// Gets or sets the selected row.
    /// </summary>
    /// <value>The selected row.</value>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int SelectedRow
    {
      get
      {
        return this.mSelectedRow;
      }
      set
      {
        this.SetSelectedRow(value, true);
      }
    }

    /// <summary>
    /// Clamps the index into the data, scrolls it into view (ontop asks ShowRow to put it at the
    /// top), repaints and raises SelectionChanged. With Count 5, a value of 9 selects row 4; any
    /// negative value, or any value when Count is 0, gives -1.
    /// </summary>
    public void SetSelectedRow(int value, bool ontop)
    {
      // Passing the index that is already selected does nothing and raises no event; the
      // comparison happens before clamping.
      if (this.mSelectedRow != value)
      {
        if (value >= mDataGetter.Count)
        {
          this.mSelectedRow = mDataGetter.Count - 1;
        }
        else if (value < 0)
        {
          this.mSelectedRow = -1;
        }
        else
        {
          this.mSelectedRow = value;
        }
        this.ShowRow(this.mSelectedRow, ontop);
        this.CustomRefresh();
        // The event is raised after the repaint; OnSelectionChanged also reloads mSelectedData
        // from the getter.
        this.OnSelectionChanged(new SelectionChangedEventArgs(this.mSelectedRow));
      }
    }

    /// <summary>
    /// Gets the Appearence.
    /// </summary>
    /// <value>The Appearence.</value>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Category("Grid")]
    public GridAppearance Appearance
    {
      get
      {
        return this.mAppearance;
      }
    }

    /// <summary>
    /// Gets or sets the Row settings.
    /// </summary>
    /// <value>The Row settings.</value>
    [Category("Grid")]
    [TypeConverter(typeof(EmptyExpandableObjectConverter))]
    public RowSettings RowSettings
    {
      get
      {
        return this.mRowSettings;
      }
      set
      {
        this.mRowSettings = value;
      }
    }

    /// <summary>
    /// Gets or sets the Header settings.
    /// </summary>
    /// <value>The Header settings.</value>
    [Category("Grid")]
    [TypeConverter(typeof(EmptyExpandableObjectConverter))]
    public RowSettings HeaderSettings
    {
      get
      {
        return this.mHeaderSettings;
      }
      set
      {
        this.mHeaderSettings = value;
      }
    }

    /// <summary>
    /// Gets the columns.
    /// </summary>
    /// <value>The columns.</value>
    [Browsable(false)]
    public ColumnsCollection Columns
    {
      get
      {
        // After Reset has set the collection to null, the next read creates a fresh collection and
        // hooks its Changed event.
        if (this.mColumns == null)
        {
          this.mColumns = new ColumnsCollection();
          this.mColumns.Changed += new EventHandler<EventArgs<bool>>(this.mColumns_Changed);
        }
        return this.mColumns;
      }
      private set
      {
        // The old collection is unhooked and Reset drops the current data getter before the new
        // columns are installed, so a caller has to set a data source again after SetColumns.
        if (this.mColumns != null)
          this.mColumns.Changed -= new EventHandler<EventArgs<bool>>(this.mColumns_Changed);
        this.Reset();
        this.mColumns = value;
        if (this.mColumns != null)
          this.mColumns.Changed += new EventHandler<EventArgs<bool>>(this.mColumns_Changed);
      }
    }

    /// <summary>
    /// Gets and sets if we need to remove current selection if we click in the grid but not on a row
    /// </summary>
    /// 
    public bool RemoveSelectionOnNoRowClick
    {
      get
      {
        return this.mRemoveSelectionOnNoRowClick;
      }
      set
      {
        this.mRemoveSelectionOnNoRowClick = value;
      }
    }

    /// <summary>
    /// Gets and sets if a click with the right mouse button selects a row
    /// </summary>
    /// 
    public bool RightMouseCanSelectRow
    {
      get
      {
        return this.mRightMouseCanSelectRow;
      }
      set
      {
        this.mRightMouseCanSelectRow = value;
      }
    }

    /// <summary>
    /// Sets the columns.
    /// </summary>
    /// <param name="columns">The columns.</param>
    public void SetColumns(ColumnsCollection columns)
    {
      this.Columns = columns;
    }

    public void SortByColumn(int index, SortOrder order)
    {
      // Out-of-range indexes are ignored. Any existing sort is cleared first, so the result is
      // always a single-column sort; SortOrder.None uses the collection's default Add overload.
      if (index < 0 || index >= this.Columns.Count)
        return;
      this.Columns.SortOrder.Clear();
      if (order == SortOrder.None)
        this.Columns.SortOrder.Add(this.Columns[index]);
      else
        this.Columns.SortOrder.Add(this.Columns[index], order);
      this.CustomRefresh();
      this.OnSortOrderChanged(new SortOrderChangedEventArgs(this.GetSortOrder(), this.DataGetter.GetRow(this.SelectedRow)));
    }


    /// <summary>
    /// Gets the data getter.
    /// </summary>
    /// <value>The data getter.</value>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IDataGetter DataGetter
    {
      get { return this.mDataGetter; }
    }

    /// <summary>
    /// Gets the height of the header.
    /// </summary>
    /// <value>The height of the header.</value>
    private int HeaderHeight
    {
      get
      {
        // Zero when the appearance hides the header, which makes every body calculation start at y
        // 0.
        if (!this.mAppearance.Header)
          return 0;
        else
          return this.mHeaderSettings.Height;
      }
    }

    /// <summary>
    /// Gets the height of the body.
    /// </summary>
    /// <value>The height of the body.</value>
    [Browsable(false)]
    public int BodyHeight
    {
      // Height minus header minus the horizontal scroll panel when visible, never below 0.
      // Example: Height 300, header 22, visible 17-pixel panel gives 261.
      get { return System.Math.Max(0, this.Height - this.HeaderHeight - (this.panelPadding.Visible ? panelPadding.Height : 0)); }
    }

    /// <summary>
    /// Gets the width of the body.
    /// </summary>
    /// <value>The width of the body.</value>
    [Browsable(false)]
    public int BodyWidth
    {
      // Width minus the vertical bar (one pixel less, sharing the border) and 2 pixels of border.
      // Example: Width 400 with a visible 17-pixel bar gives 400 - 16 - 2 = 382.
      get { return System.Math.Max(0, this.Width - (this.mScrollBar.Visible ? this.mScrollBar.Width - 1 : 0) - 2); }
    }

    internal int RelativeColumnsWidth
    {
      get { return mRelativeWidth; }
    }

    /// <summary>
    /// Customs the refresh.
    /// </summary>
    public void CustomRefresh()
    {
      // Called from timer and worker threads as well as the UI thread; off the UI thread it queues
      // itself with BeginInvoke, otherwise it repaints synchronously with Refresh.
      if (this.InvokeRequired)
                this.BeginInvoke(new VoidVoidHandler(this.CustomRefresh));
      else
        this.Refresh();
    }

    /// <summary>
    /// Signature matching the System.Threading.Timer callback created in the constructor.
    /// </summary>
    public void DelayedRefresh(object state)
    {
      DelayedRefresh();
    }

    public void DelayedRefresh()
    {
      // If we cannot aquire the semaphore, do nothing.
      if (!mRefreshing.WaitOne(0, false))
        return;

      // We will refresh data in a seperate thread
      // Use a anonymous delegate for that
      try
      {
        VoidVoidHandler handler = DoDelayedRefresh;
        // Start refresh
        handler.BeginInvoke(DoDelayedRefreshDone, handler);
      }
      catch
      {
        // If starting the thread failed, we must
        // make shure to release the semaphore.
        // Otherwise, further refreshes will be skipped.
        mRefreshing.Release();
      }
    }

    private void DoDelayedRefreshDone(IAsyncResult aresult)
    {
      try
      {
        VoidVoidHandler handler = (VoidVoidHandler)aresult.AsyncState;
        // EndInvoke rethrows any exception from DoDelayedRefresh, which is swallowed here; the
        // finally block releases the semaphore in every case so later refreshes are not blocked.
        handler.EndInvoke(aresult); 
      }
      catch
      {
        // No Exception should be thrown.
      }
      finally
      {
        mRefreshing.Release();
      }
    }

    private void DoDelayedRefresh()
    {
      // Off the UI thread the refresh waits 10 milliseconds before reading the scroll position.
      if(this.InvokeRequired)
        System.Threading.Thread.Sleep(10);

      if (mDataGetter != null)
      {
        // For a cached list, the first and last row indexes in view are passed on. Example: Value
        // 95, row height 20, BodyHeight 261 gives first 95 / 20 = 4 and last (95 + 259) / 20 = 17.
        ICachedList cList = mDataGetter.Source as ICachedList;
        if (cList != null)
          cList.SetViewFrame((uint)(mScrollBar.Value / mRowSettings.Height), (uint)((mScrollBar.Value + BodyHeight - 2) / mRowSettings.Height));        
      }
      this.CustomRefresh();
    }

    /// <summary>
    /// Initializes this instance.
    /// </summary>
    public void Initialize()
    {
      // Full user painting with optimized double buffering; Selectable lets the grid take focus so
      // it receives the keyboard.
      this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.StandardDoubleClick | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
      this.SetStyle(ControlStyles.Selectable, true);
      this.mAppearance = new GridAppearance(this);
      this.mAppearance.HeaderFont = new Font("Verdana", 8, FontStyle.Bold);
      this.mAppearance.Changed += new EventHandler(this.mAppearance_Changed);
      // Hooks the collection created by the field initializer; the Columns getter only hooks
      // collections it creates itself after a Reset.
      this.mColumns.Changed += new EventHandler<EventArgs<bool>>(this.mColumns_Changed);

      // The horizontal bar is not added to this control's Controls here; the constructor puts it
      // into panelPadding.
      this.mHScrollBar = new UltraScrollBar();
      this.mHScrollBar.Dock = DockStyle.Bottom;
      this.mHScrollBar.ValueChanged += new EventHandler(this.mHScrollBar_ValueChanged);
      // Maximum stays 0 until ColumnResized sets it to the total column width.
      this.mHScrollBar.Maximum = 0;
      this.mHScrollBar.Visible = true;
      this.mHScrollBar.LargeChange = 1;
      this.mHScrollBar.ViewStyle = ScrollBarViewStyle.VisualStudio2005;
      this.mHScrollBar.Orientation = Orientation.Horizontal;

      this.mScrollBar = new UltraScrollBar();
      this.mScrollBar.Dock = DockStyle.Right;
      this.mScrollBar.ValueChanged += new EventHandler(this.mScrollBar_ValueChanged);
      // The vertical bar stays hidden until ChangedSource finds more content than one page.
      this.mScrollBar.Maximum = 0;
      this.mScrollBar.Visible = false;
      // Placeholder page size; ChangedSource replaces it with BodyHeight and ColumnResized
      // replaces the horizontal one with BodyWidth.
      this.mScrollBar.LargeChange = 1;
      this.mScrollBar.ViewStyle = ScrollBarViewStyle.VisualStudio2005;
      this.mScrollBar.Orientation = Orientation.Vertical;
      this.Controls.Add(this.mScrollBar);

      this.mRowSettings = new RowSettings(20);

      // Checkbox pictures are loaded from resources embedded next to the GridView type and drawn
      // by PaintValueInRect for bool cells.
      this.mBoolPic = new Bitmap(typeof(GridView), "true.gif");
      this.mBoolPicFalse = new Bitmap(typeof(GridView), "false.gif");

      // Themes are only created on a compatible OS; otherwise mTheme and mThemeAdv stay null.
      if (XpThemes.IsCompatibleOS)
      {
        this.mTheme = new XpThemes(this, "Header");
        this.mThemeAdv = new XpThemes(this, "StartPanel");
      }
    }

    public void Reset()
    {
      // Clearing the columns makes the next Columns read create an empty collection, and the empty
      // getter disposes the old source and resets the scroll range to zero.
      this.mColumns = null;
      this.SetDataSource(new EmptyDataGetter(), false);
      this.mSelectedRow = -1;
      this.mMouseDown = false;
      this.mLastMouseDown = EventArgs.Empty;
    }

    public void SetDataSource(IList list, bool reflect, bool isVirtual)
    {
      this.SetDataSource(list, reflect, 0, isVirtual);
    }

    public void SetDataSource(IList list, bool reflect, int row, bool isVirtual)
    {
      // reflect picks a ReflectionsDataGetter built with the current Columns; otherwise a
      // ListOfListsDataGetter over the list.
      if (reflect)
        this.SetDataSource(new ReflectionsDataGetter(list, this.Columns), row, isVirtual);
      else
        this.SetDataSource(new ListOfListsDataGetter(list), row, isVirtual);
    }

    public void SetDataSource(IDataGetter getter, bool isVirtual)
    {
      this.SetDataSource(getter, 0, isVirtual);
    }

    public void SetDataSource(IDataGetter getter, int row, bool isVirtual)
    {
      // The change handler is detached from the old source before that source is disposed, so it
      // cannot call back into the grid afterwards.
      if (this.mDataGetter.Source is IChangedNotifying)
      {
        (this.mDataGetter.Source as IChangedNotifying).Changed -= new EventHandler(this.MediGrid_Changed);
      }
      
      //Clean up memory cached list if we create a new one
      if (mDataGetter != null && mDataGetter.Source != null && mDataGetter.Source is IDisposable)
        ((IDisposable)mDataGetter.Source).Dispose();
      // With a null getter the field stays null and no refresh happens; the painting and scrolling
      // members that check mDataGetter then skip their data work.
      mDataGetter = null;

      if (getter != null)
      {
        this.mDataGetter = getter;
        if (this.mDataGetter.Source is IChangedNotifying)
        {
          (this.mDataGetter.Source as IChangedNotifying).Changed += new EventHandler(this.MediGrid_Changed);
        }
        // ChangedSource(false) sets the vertical range from the new Count and scrolls to the top;
        // the SelectedRow setter then clamps row and raises the event, and EnsureVisible scrolls
        // that row to the top.
        this.ChangedSource(false);
        this.SelectedRow = row;
        this.EnsureVisible();
        this.CustomRefresh();
      }
      // The virtual flag is set only after the setup above, so scroll changes made during
      // SetDataSource still follow the previous mode.
      this.mIsVirtual = isVirtual;
    }

    protected override void OnPaint(PaintEventArgs pe)
    {
      try
      {
        // The top padding reserves the header area so the docked vertical scroll bar starts below
        // the header; the other sides leave room for the 1-pixel border.
        this.DockPadding.Top = this.HeaderHeight + 1;
        this.DockPadding.Left = 1;
        this.DockPadding.Right = 1;
        this.DockPadding.Bottom = 1;
        this.PaintAll(pe);
      }
      catch(Exception ex)
      {
        // Any exception thrown while painting is written to the trace output and not rethrown.
        Trace.WriteLine("Exception in OnPaint:" + ex.Message);
      }
    }


    public void SuspendPaint()
    {
      // Pair with ResumePaint; painting stays off until it is called.
      this.mPaint = false;
    }

    public void ResumePaint()
    {
      this.mPaint = true;
      // Invalidate queues one full repaint of everything that changed while painting was off.
      this.Invalidate();
    }


    private void PaintAll(PaintEventArgs pe)
    {
      if (!mPaint) return;
     
      // The body is drawn first so the header, drawn afterwards, covers the part of the first row
      // that is scrolled above the body.
      this.PaintBody(pe);
      if (this.mAppearance.Header)
        this.PaintHeader(pe);
      if (this.XpStyle)
        this.mTheme.DrawEdge(pe.Graphics, 1, States.Normal, new Rectangle(0, 0, this.Width, this.Height));
    }

    private void PaintHeader(PaintEventArgs pe)
    {
      //paint none xp header style if the theme could not paint the background
      if (!this.XpStyle || !this.mTheme.DrawBackground(pe.Graphics, 3, States.Normal, new Rectangle(0, 0, this.Width, this.HeaderHeight + 1)))
      {
        using (SolidBrush backBrush = new SolidBrush(this.mAppearance.HeaderBackColor))
        {
          pe.Graphics.FillRectangle(backBrush, new Rectangle(1, 1, this.Width - 2, this.HeaderHeight - 1));
        }
        using (Pen pen = new Pen(this.mAppearance.BorderColor))
        {
          pe.Graphics.DrawLine(pen, 0, HeaderHeight, Width, HeaderHeight);        
        }
      }

      if (this.Columns != null)
      {
        // Columns start at x 1 inside the border and are shifted left by the horizontal scroll
        // value, with each width computed against the current BodyWidth.
        int start = 1;
        foreach (int i in this.Columns.VisibleColumnIndexes)
        {
          this.PaintHeaderCell(pe, i, new Rectangle(start - this.mHScrollBar.Value, 1, this.Columns[i].GetWidth(this.BodyWidth), this.HeaderHeight - 2));
          start += this.Columns[i].GetWidth(this.BodyWidth);
        }
      }
    }

    private void PaintBody(PaintEventArgs pe)
    {
      // Last row that reaches into view. Example: Value 95, row height 20, BodyHeight 261 gives
      // (95 + 259) / 20 = 17, clamped to Count - 1, so an empty getter gives -1 and no rows are
      // painted.
      int end = (this.mScrollBar.Value + this.BodyHeight - 2) / this.mRowSettings.Height;
      if (this.mDataGetter != null && end > this.mDataGetter.Count - 1)
      {
        end = this.mDataGetter.Count - 1;
      }
      // The first painted row is Value / height; each row's y is header + offset * height - Value
      // % height. With Value 95 and height 20, row 4 starts at 22 - 15 = 7, under the header.
      for (int i = this.mScrollBar.Value / this.mRowSettings.Height; i <= end; i++)
      {
        this.PaintRow(pe, i, new Rectangle(1, this.HeaderHeight + (i - this.mScrollBar.Value / this.mRowSettings.Height) * this.mRowSettings.Height - (this.mScrollBar.Value % this.mRowSettings.Height), this.BodyWidth, this.mRowSettings.Height));
      }
      using (Pen pen = new Pen(this.mAppearance.BorderColor))
      {
        // One-pixel border around the whole control.
        pe.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
      }
    }

    private void PaintRow(PaintEventArgs pe, int index, Rectangle rowRect)
    {
      // Every row receives the same mRowAppearence instance, so colours a handler changes for one
      // row remain for later rows unless the handler sets them again.
      this.OnBeforePaintRow(new BeforePaintRowEventArgs(index, this.mRowAppearence, this.mDataGetter.GetRow(index)));
      // The selected row uses a vertical gradient when SelectedBackColor2 is set, otherwise a
      // solid fill; the fill starts one pixel below the row's top so the grid line above stays
      // visible.
      if (index == this.mSelectedRow)
      {
        Brush brush = null;
        if (this.mRowAppearence.SelectedBackColor2 != Color.Empty)
        {
          brush = new System.Drawing.Drawing2D.LinearGradientBrush(rowRect, mRowAppearence.SelectedBackColor, mRowAppearence.SelectedBackColor2, 90);
        }
        else
        {
          brush = new SolidBrush(this.mRowAppearence.SelectedBackColor);
        }
        pe.Graphics.FillRectangle(brush, rowRect.X, rowRect.Y + 1, rowRect.Width, rowRect.Height - 1);
        brush.Dispose();
      }
      else if (this.mRowAppearence.BackColor!=BackColor)
      {
        using (SolidBrush backBrush = new SolidBrush(this.mRowAppearence.BackColor))
        {
          pe.Graphics.FillRectangle(backBrush, rowRect.X, rowRect.Y + 1, rowRect.Width, rowRect.Height - 1);
        }

      }
      using (Pen pen = mAppearance.GridLinePen)
      {
        // Grid line along the row's bottom edge.
        pe.Graphics.DrawLine(pen, rowRect.X, rowRect.Bottom, rowRect.Right, rowRect.Bottom);
      }
      if (this.Columns != null)
      {
        int start = 1;
        // rowVal starts as null for each row and is passed by ref to every cell of that row, so
        // the getter can keep a value across the row's cells.
        object rowVal = null;
        foreach (int i in this.Columns.VisibleColumnIndexes)
        {
          this.PaintCell(pe, this.mRowAppearence, index, i, new Rectangle(rowRect.Left + start - this.mHScrollBar.Value, rowRect.Top, this.Columns[i].GetWidth(this.BodyWidth), rowRect.Height), ref rowVal);
          start += this.Columns[i].GetWidth(this.BodyWidth);
        }

      }
    }


    private bool PaintObjectInRect(PaintEventArgs pe, Rectangle cellRect, System.Drawing.Font font, System.Drawing.Color color, object obj)
    {
      return PaintValueInRect(pe, cellRect, System.Drawing.ContentAlignment.MiddleLeft, font, color, obj);
    }

    private object GetValueFromObject(object obj)
    {
      //get value from object if not image
      object value = null;

      // Anything other than a bool, an ImageObject or an image/text pair is shown through
      // ToString; a pair gives its text part, a bool stays a bool so it is drawn as a checkbox,
      // and a bare ImageObject gives null.
      if (!(obj is bool) && !(obj is ImageObject) && !(obj is Pair<ImageObject, string>))
      {
        value = obj.ToString();
      }
      else if (obj is Pair<ImageObject, string>)
      {
        value = (obj as Pair<ImageObject, string>).Value2;
      }
      else if (obj is bool)
      {
        value = obj;
      }

      return value;
    }

    private ImageObject GetImageFromObject(object obj)
    {
      // Returns the image of an ImageObject or of an image/text pair, otherwise null.
      ImageObject image = null;
      if (obj is ImageObject)
      {
        image = obj as ImageObject;
      }
      else if (obj is Pair<ImageObject, string>)
      {
        image = (obj as Pair<ImageObject, string>).Value1;
      }

      return image;
    }

    /// <summary>
    /// Scales the image to fit the cell, draws it according to the alignment and narrows cellRect
    /// (passed by ref) to the space left for text. Only Icon and Bitmap have a size; any other
    /// image type keeps 0 by 0 and nothing is drawn. Returns true in every case.
    /// </summary>
    private bool PaintImageInRect(PaintEventArgs pe, ref Rectangle cellRect, ImageObject image, ContentAlignment alignement)
    {
      int width = 0;
      int height = 0;

      //get widht and height
      if (image.Image is System.Drawing.Icon)
      {
        height = (image.Image as Icon).Height;
        width = (image.Image as Icon).Width;
      }
      else if (image.Image is System.Drawing.Bitmap)
      {
        height = (image.Image as Bitmap).Height;
        width = (image.Image as Bitmap).Width;
      }

      float longeSideFactor;

      //make image smaller if it's too tall
      if (cellRect.Height < height)
      {
        //figure out long side factor (width to height)
        longeSideFactor = (float)width / height;

        //adjust height to rectangle height and width to factor
        height = cellRect.Height;
        width = (int) (height * longeSideFactor);

      } //make image smaller, if it's too wide
      else if (cellRect.Width < width)
      {
        //figure out long side factor (width to height)
        longeSideFactor = (float) height/ width;

        //adjust width to rectangle width and height to factor
        width = cellRect.Width;
        height = (int) (width * longeSideFactor);

      }
      

      int imageSpacing = 2;
      int imageX = 0;
      int imageY = 0;

      // The image is always centred vertically, whatever the Top or Bottom part of the alignment.
      imageY = cellRect.Top + (cellRect.Height - height) / 2; 

      switch (alignement)
      {
        case ContentAlignment.TopLeft:
        case ContentAlignment.MiddleLeft:
        case ContentAlignment.BottomLeft:
          imageX = cellRect.Left;
          // For left alignment the text rectangle starts after the image plus 2 pixels of spacing;
          // centred images leave the rectangle unchanged, so text is drawn over the image; right
          // alignment trims the image width and spacing from the right.
          cellRect = new Rectangle(cellRect.X + width + imageSpacing, cellRect.Y, cellRect.Width - width - imageSpacing, cellRect.Height);
          break;

        case ContentAlignment.TopCenter:
        case ContentAlignment.MiddleCenter:
        case ContentAlignment.BottomCenter:
          imageX = cellRect.Left + (cellRect.Width - width) / 2;
          break;

        case ContentAlignment.TopRight:
        case ContentAlignment.MiddleRight:
        case ContentAlignment.BottomRight:
          imageX = cellRect.X + cellRect.Width - width;
          cellRect = new Rectangle(cellRect.X, cellRect.Y, cellRect.Width - width - imageSpacing, cellRect.Height);
          break;
      }

      //draw image
      if (image.Image is System.Drawing.Icon)
      {
        pe.Graphics.DrawIcon(image.Image as Icon, new Rectangle(imageX, imageY, width, height));
      }
      else if (image.Image is System.Drawing.Bitmap)
      {
        if(image.TransparentColor.HasValue)
          (image.Image as Bitmap).MakeTransparent(image.TransparentColor.Value);
        pe.Graphics.DrawImage(image.Image as Bitmap, imageX, imageY, width, height);
      }

      return true;
    }

    #region Helpers
    private bool PaintValueInRect(PaintEventArgs pe, Rectangle cellRect, System.Drawing.ContentAlignment align, System.Drawing.Font font, System.Drawing.Color color, object obj)
    {
      // Strings are drawn only when the rectangle is wider than 10 pixels, and the drawing
      // utility's result is returned; callers treat false as text that did not fit and show a
      // tooltip. Narrower rectangles, bools and other objects return true.
      if (obj is string)
      {
        Rectangle rect = cellRect;
        if (rect.Width > 10)
        {
          return DrawingUtility.DrawStringInRect(pe.Graphics,
            rect, align, font, color, this.BackColor, (String)obj);
        }
      }
      else if (obj is bool)
      {
        if ((bool)obj)
          pe.Graphics.DrawImage(this.mBoolPic, cellRect.Left + cellRect.Width / 2 - 6, cellRect.Top + cellRect.Height / 2 - 7);
        else
          pe.Graphics.DrawImage(this.mBoolPicFalse, cellRect.Left + cellRect.Width / 2 - 6, cellRect.Top + cellRect.Height / 2 - 7);
      }
      return true;
    }
    #endregion

    #region Paint Subfunction
    private void PaintHeaderCell(PaintEventArgs pe, int column, Rectangle cellRect)
    {
      // The theme draws into a copy grown by one pixel vertically and shifted 2 right and 1 down;
      // the text and arrow use the unchanged rectangle.
      Rectangle saveRect = cellRect;

      //inflate rect
      saveRect.Inflate(0, 1);

      saveRect.Offset(2, 1);

      //Draw Header Rectangle
      if (!this.mXpStyle || !this.mTheme.DrawBackground(pe.Graphics, (States)(this.mMouseDown && this.mColumnHot == column ? 3 : ((this.mColumnHot == column ? 2 : 1))), saveRect))
      {
        using (Pen pen = new Pen(this.mAppearance.HeaderGridColor))
        {
          pe.Graphics.DrawRectangle(pen, cellRect);
        }
      }

      //Draw Symbols
      int toSkip = -1;
      SortOrder order = SortOrder.None;
      // SortPosition is the column's place in the sort list; it is shown 1-based next to the arrow
      // only when more than one column is sorted.
      toSkip = this.Columns[column].SortPosition;
      order = this.Columns[column].SortOrder;

      switch (order)
      {
        case SortOrder.None:
          break;

        default:
          // Image 0 of the image list marks ascending and image 1 descending, drawn 4 pixels from
          // the left and near the bottom.
          Image image = (order == SortOrder.Ascending) ? imageList1.Images[0] : imageList1.Images[1];
          pe.Graphics.DrawImageUnscaled(image, cellRect.Left + 4, cellRect.Height - image.Height - 4);

          if (this.Columns.SortOrder.Count > 1)
            using (Font nySmallFont = new Font("Arial", 6)) {
            pe.Graphics.DrawString((toSkip + 1).ToString(), nySmallFont, Brushes.Gray, cellRect.Left + 14,
              cellRect.Height - image.Height - 6);
          }
          break;
      }

      // Text space is narrowed by 16 pixels on each side when an arrow and a position number are
      // shown, by 12 for an arrow alone and by 6 when unsorted.
      if (order != SortOrder.None)
      {
        if (this.Columns.SortOrder.Count > 1)
          cellRect.Inflate(-16, 0);
        else
          cellRect.Inflate(-12, 0);
      }
      else
      {
        cellRect.Inflate(-6, 0);
      }

      //Draw Text
      string s = this.Columns[column].LongTitle;
      SizeF size = pe.Graphics.MeasureString(s, this.mAppearance.HeaderFont);
      if (size.Width > cellRect.Width)
      {
        s = this.Columns[column].Title;
      }
      // When the drawn title did not fit, the hovered column shows its long title as the tooltip;
      // otherwise the tooltip is cleared for that column.
      if (!this.PaintValueInRect(pe, cellRect, ContentAlignment.MiddleCenter, this.mAppearance.HeaderFont, this.mAppearance.HeaderForeColor, s))
      {
        if (this.mColumnHot == column)
        {
          this.toolTip1.SetToolTip(this, this.Columns[column].LongTitle);
        }
      }
      else
      {
        if (this.mColumnHot == column)
        {
          this.toolTip1.SetToolTip(this, "");
        }
      }
    }

    private void PaintCell(PaintEventArgs pe, Appearance rowApp, int row, int column, Rectangle cellRect, ref object rowValue)
    {
      Column col = this.Columns[column];

      // The hot cell gets a lighter outline one pixel inside its border; for column index 0 the
      // outline is moved one pixel left and widened by one.
      if ((this.mCellHot.Row == row) && (this.mCellHot.Column == column))
      {
        Rectangle rect = cellRect;
        rect.Inflate(-1, -1);
        if (column == 0)
        {
          rect.Offset(-1, 0);
          rect.Inflate(0x1, 0);
        }
        using (Pen pen = new Pen(ControlPaint.Light(this.mAppearance.GridLinesColor)))
        {
          pe.Graphics.DrawRectangle(pen, rect);
        }
      }
      using (this.mAppearance.GridLinePen)
      {
        // Vertical grid line on the cell's right edge.
        pe.Graphics.DrawLine(this.mAppearance.GridLinePen, cellRect.Right, cellRect.Top, cellRect.Right, cellRect.Bottom);
      }
      if (this.mDataGetter != null)
      {
        object obj = this.mDataGetter.GetCell(row, column, ref rowValue);
        // Each cell works on a clone of the row appearance, so changes a BeforePaintCell handler
        // makes stay within this cell.
        Appearance app = (Appearance) rowApp.Clone();
        string tooltip = "";
        
        //new paddings
        Size padding = new Size(3,1);

        Point offset = Point.Empty;
        ContentAlignment alignment = col.Alignment;
        ContentAlignment imageAlignment = col.ImageAlignment;

        cellRect.Inflate(-1, -1);

        //fire eventhandler before painting the cell
        BeforePaintCellEventArgs beforePaint = new BeforePaintCellEventArgs(col, row, column, cellRect, app, obj);
        beforePaint.Padding = padding;
        beforePaint.Alignment = alignment;
        beforePaint.ImageAlignment = imageAlignment;
        this.OnBeforePaintCell(beforePaint);
        app = beforePaint.Appearance;
        if (beforePaint.Output != null)
        {
          obj = beforePaint.Output;
        }

        tooltip = beforePaint.ToolTip;
        padding = beforePaint.Padding;
        offset = beforePaint.Offset;
        alignment = beforePaint.Alignment;
        imageAlignment = beforePaint.ImageAlignment;
        // When the column's owner-draw handler returns true, the default image and text drawing is
        // skipped; the hot cell's tooltip is still applied.
        bool cellOwner = col.RaiseCellOwnerDraw(pe.Graphics, col, row, app, cellRect, obj);
        if (!cellOwner)
        {
          //padding
          if (padding != Size.Empty)
            cellRect.Inflate(-1, -1);

          //offset rectangle
          if (offset != Point.Empty)
          {
            // The offset moves the content, but the result is clipped to the cell's original
            // rectangle, so moved content can only lose area.
            Rectangle intersect = cellRect;
            cellRect.Offset(offset);
            cellRect.Intersect(intersect);
          }

          if (obj != null)
          {
            object val = GetValueFromObject(obj);
            ImageObject image = GetImageFromObject(obj);
            string toPaint = null;

            if (val != null && val is string)
            {
              // Only the first line of multi-line text is painted, and the full text becomes the
              // tooltip. Example: "a\nb" paints "a" with tooltip "a\nb".
              toPaint = (val as string).Split(new char[] {'\n', '\r'}, 2)[0];
              if (toPaint.Length < (val as string).Length)
                tooltip = (val as string);
            }


            Color forecolor = row == this.mSelectedRow ? app.SelectedForeColor : app.ForeColor;
            if (image != null)
              PaintImageInRect(pe, ref cellRect, image, imageAlignment);

            if (!this.PaintValueInRect(pe, cellRect, alignment, app.Font, forecolor,
              (toPaint == null ? val : toPaint)))
            {
              // Text that did not fit gets its full value as the tooltip unless one was already
              // set; a bare image has a null value, but PaintValueInRect returns true for null so
              // ToString is not reached.
              if (string.IsNullOrEmpty(tooltip))
                tooltip = val.ToString();
            }
          }
        }
        if ((this.mCellHot.Row == row) && (this.mCellHot.Column == column))
        {
          // The tooltip is attached only for the cell under the mouse.
          this.toolTip1.SetToolTip(this, tooltip);
        }
      }
    }

    #endregion

    #region On Events

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
    }


    protected override void OnMouseDown(MouseEventArgs e)
    {
      // mMouseDown selects the pressed header state and is cleared in OnMouseUp.
      this.mMouseDown = true;
      if (e.Button == MouseButtons.Left)
      {
        // Near a header boundary the click starts a resize: the event becomes the drag reference
        // and OnMouseMove changes the width from then on.
        if (this.mColumnResizing != -1)
        {
          this.mLastMouseDown = e;
          this.CustomRefresh();
        }
        else if (this.mColumnHot != -1)
        {
          Column column = this.Columns[this.mColumnHot];
          // Multi-column sorting needs the Control key held and MultiSortOrder on. With it,
          // ascending becomes descending, descending is removed from the sort, and an unsorted
          // column is added.
          bool multiSort = this.mMultiSortOrder && (Control.ModifierKeys == Keys.Control);

          if (multiSort)
          {
            if (column.SortOrder == SortOrder.Ascending)
            {
              column.SortOrder = SortOrder.Descending;
            }
            else if (column.SortOrder == SortOrder.Descending)
            {
              this.Columns.SortOrder.Remove(column);
            }
            else if (column.SortOrder == SortOrder.None)
            {
              this.Columns.SortOrder.Add(column);
            }
          }
          else
          {
            // Without Control: an ascending column becomes the only descending sort, a descending
            // column clears all sorting, and an unsorted column becomes the only sort.
            if (column.SortOrder == SortOrder.Ascending)
            {
              if (this.Columns.SortOrder.Count > 1)
              {
                this.Columns.SortOrder.Clear();
              }
              this.Columns.SortOrder.Add(column, SortOrder.Descending);
            }
            else if (column.SortOrder == SortOrder.Descending)
            {
              this.Columns.SortOrder.Clear();
            }
            else if (column.SortOrder == SortOrder.None)
            {
              this.Columns.SortOrder.Clear();
              this.Columns.SortOrder.Add(column);
            }
          }
          this.CustomRefresh();
          // Listeners receive the new sort paths and the selected row's object so they can re-sort
          // and find that row again.
          this.OnSortOrderChanged(new SortOrderChangedEventArgs(this.GetSortOrder(), this.DataGetter.GetRow(this.SelectedRow)));
        }
        else if ((e.Y > this.HeaderHeight))
        {
          // Row under the click, using the same offset as PaintBody. Example: Y 50, header 22,
          // Value 95, height 20 gives (50 - 22 + 15) / 20 = 2, plus 95 / 20 = 4, which is row 6.
          int row = ((e.Y - this.HeaderHeight + (this.mScrollBar.Value % this.mRowSettings.Height)) / this.mRowSettings.Height) + (this.mScrollBar.Value / this.mRowSettings.Height);
          // A click below the last row keeps the selection unless RemoveSelectionOnNoRowClick is
          // set.
          if (row < this.mDataGetter.Count)
          {
            this.SetSelectedRow(row, false);
          }
          else if (RemoveSelectionOnNoRowClick)
          {
            //No row found and grid should remove selection
            this.SelectedRow = -1;
          }
        }
        else
        {
          this.CustomRefresh();
        }
      }
      else if (e.Button == MouseButtons.Right && RightMouseCanSelectRow)
      {
        int row = ((e.Y - this.HeaderHeight + (this.mScrollBar.Value % this.mRowSettings.Height)) / this.mRowSettings.Height) + (this.mScrollBar.Value / this.mRowSettings.Height);
        // For a right click, a point below the last row clears the selection in every case, unlike
        // the left button.
        if (row < this.mDataGetter.Count)
        {
          this.SetSelectedRow(row, false);
        }
        else
        {
          //no row found
          this.SelectedRow = -1;
        }
      }
      // Focus moves to the grid so the arrow and page keys reach ProcessCmdKey.
      this.Focus();
      base.OnMouseDown(e);
    }

    public Cell CellFromPoint(int x, int y)
    {
      return CellFromPoint(new Point(x, y));
    }

    /// <summary>
    /// Maps a control point to a data row and visible column with the same arithmetic as painting.
    /// A row past the data gives row -1 and column -1; a point right of the last column gives
    /// column -1.
    /// </summary>
    public Cell CellFromPoint(Point point)
    {
      int column = -1;
      int row = ((point.Y - this.HeaderHeight + (this.mScrollBar.Value % this.mRowSettings.Height)) / this.mRowSettings.Height) + (this.mScrollBar.Value / this.mRowSettings.Height);
      
      //check if we are outside the data
      if (row > this.mDataGetter.Count - 1)
      {
        row = -1;
      }
      else
      {
        //find column
        int end = 0;
        foreach (int i in this.Columns.VisibleColumnIndexes)
        {
          end += this.Columns[i].GetWidth(this.BodyWidth);
          // The column is the first whose cumulative right edge, shifted by the horizontal scroll
          // value, lies right of the point.
          if ((point.X - end + this.mHScrollBar.Value) < 0)
          {
            column = i;
            break;
          }
        }
      }

      return new Cell(row, column);
    }

    protected override void OnMouseLeave(System.EventArgs e)
    {
      // Clearing both hot markers removes the hover outline and header highlight once the pointer
      // leaves.
      this.mColumnHot = -1;
      this.mCellHot = Cell.Undefined;
      this.CustomRefresh();
      base.OnMouseLeave(e);
    }

    private void FireCellClicked(MouseEventArgs e, bool doubleClick)
    {
      // Only body clicks on a defined cell raise CellClicked.
      if (e.Y > HeaderHeight)
      {
        Cell cell = this.CellFromPoint(e.X, e.Y);
        if (cell != Cell.Undefined)
        {
          this.OnCellClicked(new CellClickedEventArgs(cell.Row, cell.Column, e.Button, doubleClick, e.X, e.Y));
        }
      }
    }

    /// <summary>
    /// Gestion du Double Click.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnDoubleClick(EventArgs e)
    {
      // Uses the preceding mouse-up event for the position because double-click arguments carry
      // none; a double click therefore raises CellClicked once from OnMouseUp and again here with
      // doubleClick true.
      this.FireCellClicked((MouseEventArgs)this.mLastMouseUp, true);
      base.OnDoubleClick(e);
    }

    protected override void OnClick(EventArgs e)
    {
      base.OnClick(e);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      // Releasing the button ends any resize drag, since OnMouseMove only resizes while
      // mLastMouseDown is not Empty.
      this.mMouseDown = false;
      this.mLastMouseDown = EventArgs.Empty;
      mLastMouseUp = e;
      if (e.Y > this.HeaderHeight)
      {
        this.FireCellClicked(e, false);
      }
      else
      {
        this.CustomRefresh();
      }
      base.OnMouseUp(e);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      int newHotColumn = -1;
      // In the header the hot column is the first whose right edge is more than 4 pixels right of
      // the cursor. With widths 100 and 80 and no scrolling, X 104 is still column 0 and X 105 is
      // column 1.
      if (e.Y <= this.HeaderHeight)
      {
        if (this.mCellHot != Cell.Undefined)
        {
          this.mCellHot = Cell.Undefined;
          this.CustomRefresh();
        }

        int width = 0;
        foreach (int i in this.Columns.VisibleColumnIndexes)
        {
          width += this.Columns[i].GetWidth(this.BodyWidth);
          if ((e.X - width + this.mHScrollBar.Value) < 5)
          {
            newHotColumn = i;
            break;
          }
        }
      }
      else
      {
        // In the body a change of hot cell clears the tooltip and repaints so the outline moves.
        Cell cell = this.CellFromPoint(e.X, e.Y);
        if (cell != this.mCellHot)
        {
          this.toolTip1.SetToolTip(this, "");
          this.mCellHot = cell;
          this.CustomRefresh();
        }
      }

      if (this.mColumnHot != newHotColumn)
      {
        this.mColumnHot = newHotColumn;
        this.CustomRefresh();
      }
      // During a drag the width grows by the mouse movement since the last event. Example: width
      // 100, previous X 200, current X 215 gives 115; widths below 20 become 20, and a width under
      // the column's MinWidth is not applied.
      if (mLastMouseDown != EventArgs.Empty)
      {
        Column column = this.Columns[this.mColumnResizing];

        int width = this.Columns[this.mColumnResizing].GetWidth(this.BodyWidth);
        width += e.X - ((MouseEventArgs)this.mLastMouseDown).X;

        if (width < 20)
        {
          width = 20;
        }

        if (width >= Columns[mColumnResizing].MinWidth)
        {
          this.Columns[this.mColumnResizing].SetWidth(this.BodyWidth, width);
          this.ColumnResized();
          // The reference moves to the current event, so each move adds only the latest
          // difference.
          this.mLastMouseDown = e;
          this.CustomRefresh();
        }
      }
      else
      {
        // Without a drag, a header position within 5 pixels of a column boundary shows the split
        // cursor and marks that column for resizing; fixed-width columns are skipped, and the
        // first boundary in range ends the search.
        this.mColumnResizing = -1;
        Cursor cursor = Cursors.Default;

        if (e.Y <= HeaderHeight)
        {
          int width = 0;
          //find column & row
          foreach (int i in this.Columns.VisibleColumnIndexes)
          {
            width += Columns[i].GetWidth(this.BodyWidth);
            if (System.Math.Abs(e.X - width + this.mHScrollBar.Value) < 5)
            {
              if (!Columns[i].HasColumnType(ColumnType.FixedWidth))
              {
                cursor = Cursors.VSplit;
                this.mColumnResizing = i;
                this.mOriginalOffset = width;
              }
              break;
            }
          }
        }
        this.Cursor = cursor;

      }

      base.OnMouseMove(e);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      // Control+Home selects the first row and Control+End the last; with no rows 0 is passed,
      // which SetSelectedRow clamps to -1.
      if (e.KeyCode == Keys.Home && e.Modifiers == Keys.Control)
      {
        this.SetSelectedRow(0, false);
      }
      else if (e.KeyCode == Keys.End && e.Modifiers == Keys.Control)
      {
        this.SetSelectedRow((this.mDataGetter != null && this.mDataGetter.Count > 0) ? (this.mDataGetter.Count - 1) : 0, false);
      }
      base.OnKeyDown(e);
    }

    protected override void OnMouseClick(MouseEventArgs e)
    {
      FrmColumnCollection frmColumnCollection = null;
      base.OnMouseClick(e);
      // A right click in the header opens the column editor; the sort handler is detached once
      // Show returns, so sort changes from the form reach the grid only while Show is running.
      if (e.Button == MouseButtons.Right && e.Y <= this.HeaderHeight)
      {
        try
        {
          frmColumnCollection = new FrmColumnCollection();
          frmColumnCollection.SortOrderChanged += new EventHandler(frmColumnCollection_SortOrderChanged);
          frmColumnCollection.Show(this.Columns, this);
        }
        finally
        {
          if (frmColumnCollection != null)
            frmColumnCollection.SortOrderChanged -= new EventHandler(frmColumnCollection_SortOrderChanged);
        }
      }
    }

    private void frmColumnCollection_SortOrderChanged(object sender, EventArgs e)
    {
      this.OnSortOrderChanged(new SortOrderChangedEventArgs(this.GetSortOrder(), this.DataGetter.GetRow(this.SelectedRow)));
    }
    #endregion
    /// <summary>
    /// Returns true for the navigation keys whenever the grid has rows, even when the selection
    /// cannot move, so ProcessCmdKey consumes them; with no rows nothing is handled.
    /// </summary>
    public bool HandleKeyDown(Keys keyData)
    {
      bool res = false;
      if (this.mDataGetter != null && this.mDataGetter.Count >= 1)
      {
        if (keyData == Keys.Up)
        {
          if (this.SelectedRow > 0)
          {
            this.SetSelectedRow(this.SelectedRow - 1, false);
          }
          res = true;
        }
        else if (keyData == Keys.Down)
        {
          if (this.SelectedRow < this.mDataGetter.Count - 1)
          {
            this.SetSelectedRow(this.SelectedRow + 1, false);
          }
          res = true;
        }
        else if (keyData == Keys.PageUp)
        {
          // A page is BodyHeight / row height whole rows. Example: 261 / 20 = 13, so PageUp from
          // row 5 selects row 0 and PageDown stops at the last row.
          if (this.SelectedRow - (this.BodyHeight / this.mRowSettings.Height) >= 0)
          {
            this.SetSelectedRow(this.SelectedRow - (this.BodyHeight / this.mRowSettings.Height), false);
          }
          else
          {
            this.SetSelectedRow(0, false);
          }
          res = true;
        }
        else if (keyData == Keys.PageDown)
        {
          if (this.SelectedRow + (this.BodyHeight / this.mRowSettings.Height) < this.mDataGetter.Count)
          {
            this.SetSelectedRow(this.SelectedRow + (this.BodyHeight / this.mRowSettings.Height), false);
          }
          else
          {
            this.SetSelectedRow(this.mDataGetter.Count - 1, false);
          }
          res = true;
        }
        else if (keyData == Keys.Home)
        {
          if (Control.ModifierKeys == Keys.Control)
          {
            this.SetSelectedRow(0, false);
          }
          else
          {
            // Home without Control selects the first fully visible row: Value 95 and height 20
            // give (95 + 19) / 20 = 5.
            this.SetSelectedRow(((this.mScrollBar.Value + this.mRowSettings.Height - 1) / this.mRowSettings.Height), false);
          }
          res = true;
        }
        else if (keyData == Keys.End)
        {
          if (Control.ModifierKeys == Keys.Control)
          {
            this.SetSelectedRow(this.mDataGetter.Count - 1, false);
          }
          else
          {
            // End without Control selects the last fully visible row: Value 95, BodyHeight 261,
            // height 20 give (95 + 241) / 20 = 16, capped at Count - 1.
            this.SetSelectedRow(System.Math.Min((this.mScrollBar.Value + this.BodyHeight - this.mRowSettings.Height) / this.mRowSettings.Height, this.mDataGetter.Count - 1), false);
          }
          res = true;
        }
      }

      return res;
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // Navigation keys are handled before the base class, which would otherwise use them for
      // focus movement.
      bool res = HandleKeyDown(keyData);
      if (!res)
        res = base.ProcessCmdKey(ref msg, keyData);
      
      return res;

    }

    protected override void OnSizeChanged(EventArgs e)
    {
      // A resize only updates the vertical page size and visibility, keeping the scroll position,
      // then recomputes column widths, which depend on BodyWidth.
      this.ChangedSource(true);
      this.ColumnResized();
      this.CustomRefresh();
      base.OnSizeChanged(e);
    }

    protected override void OnMouseWheel(MouseEventArgs e)
    {
      if (this.mDataGetter != null && this.mDataGetter.Count >= 1)
      {
        // Each 120 units of wheel delta moves the selection by one row, rather than only
        // scrolling; turning the wheel away from the user moves it up. With no selection, one step
        // down selects row 0.
        int delta = e.Delta / 120;
        if (this.SelectedRow - delta < 0)
        {
          this.SetSelectedRow(0, false);
        }
        else if (this.SelectedRow - delta > this.mDataGetter.Count - 1)
        {
          this.SetSelectedRow(this.mDataGetter.Count - 1, false);
        }
        else
        {
          this.SetSelectedRow(this.SelectedRow - delta, false);
        }
       }
      base.OnMouseWheel(e);
    }

    public void ShowRow(int row, bool ontop)
    { 
      // Invoke is synchronous, so a call from another thread returns only after the scroll has
      // happened on the UI thread.
      if (this.InvokeRequired)
      {
        this.Invoke(new VoidHandler<int, bool>(this.ShowRow), new object[] { row, ontop });
      }
      else
      {
        if ((row >= 0) && (row < this.mDataGetter.Count))
        {
          // A row above the view is scrolled to the top of the view.
          if ((row * this.mRowSettings.Height) < this.mScrollBar.Value)
          {
            this.mScrollBar.Value = row * this.mRowSettings.Height;
          }
          else if (ontop || (((row + 1) * this.mRowSettings.Height) > (this.mScrollBar.Value + this.BodyHeight)))
          {
            int i = this.BodyHeight / this.mRowSettings.Height;
            // With ontop, the row goes to the top only when the whole list is taller than one
            // page; otherwise the row is aligned to the bottom. Example: row 20, height 20,
            // BodyHeight 261 gives 420 - 261 = 159, clamped to the bar's range.
            if (ontop && ((this.mScrollBar.Maximum - this.mScrollBar.Minimum) / this.mRowSettings.Height > i))
            {
              this.mScrollBar.Value = System.Math.Max(this.mScrollBar.Minimum, System.Math.Min(this.mScrollBar.Maximum, row * this.mRowSettings.Height));
            }
            else
            {
              this.mScrollBar.Value = System.Math.Max(this.mScrollBar.Minimum, System.Math.Min(this.mScrollBar.Maximum, ((row + 1) * this.mRowSettings.Height) - this.BodyHeight));
            }
          }
          // Invalidate followed by Update repaints at once rather than waiting for the message
          // queue.
          this.Invalidate();
          this.Update();
        }
      }
    }

    public void EnsureVisible()
    {
      this.EnsureVisible(this.mSelectedRow);
    }

    public void EnsureVisible(int row)
    {
      // Asks ShowRow to put the row at the top of the view when the list is long enough; indexes
      // outside the data are ignored.
      ShowRow(row, true);
    }

    private void ColumnResized()
    {
      int all = 0;

      // The horizontal range is the sum of all visible column widths.
      foreach (int i in this.Columns.VisibleColumnIndexes)
      {
        all += Columns[i].GetWidth(BodyWidth);
      }

      int oldMaximum = this.mHScrollBar.Maximum;
      this.mHScrollBar.Maximum = all;

      // When the total shrinks, the scroll value moves back by the same amount, not below 0.
      // Example: maximum 600 to 500 with value 150 gives 50.
      if (all < oldMaximum)
      {
        int newValue = System.Math.Max(this.mHScrollBar.Value - oldMaximum + all, 0);
        this.mHScrollBar.Value = newValue;
      }
      // When the view has become wider than the previous page size, the value moves back by the
      // gain in width, or to 0 if it is not larger. Example: page 300 to 380 with value 120 gives
      // 40.
      if (this.mHScrollBar.LargeChange < BodyWidth)
      {
        if (this.mHScrollBar.Value > BodyWidth - this.mHScrollBar.LargeChange)
        {
          mHScrollBar.Value += mHScrollBar.LargeChange - BodyWidth;
        }
        else
        {
          this.mHScrollBar.Value = 0;
        }
      }
      this.mHScrollBar.LargeChange = BodyWidth;

      // The panel holding the horizontal bar is shown only when the columns are wider than the
      // body; its visibility changes BodyHeight.
      this.panelPadding.Visible = (all > BodyWidth);

      this.CustomRefresh();
    }

    protected void ChangedSource(bool justSize)
    {
      // For a size change only the page size and the bar visibility are updated; the range and
      // position stay as they are.
      if (justSize)
      {
        this.mScrollBar.LargeChange = this.BodyHeight;
        // The vertical bar and its spacer are shown exactly when the content is taller than one
        // page.
        if (this.mScrollBar.Visible != this.mScrollBar.Maximum > this.mScrollBar.LargeChange)
        {
          this.panelPadding.Controls[1].Visible = this.mScrollBar.Maximum > this.mScrollBar.LargeChange;
          this.mScrollBar.Visible = this.mScrollBar.Maximum > this.mScrollBar.LargeChange;
        }
      }
      else
      {
        if (this.mDataGetter != null)
          this.mScrollBar.Maximum = this.mDataGetter.Count * this.mRowSettings.Height;
        else
          this.mScrollBar.Maximum = 0;

        this.mScrollBar.LargeChange = this.BodyHeight;
        this.mScrollBar.SmallChange = this.mRowSettings.Height;
        if (this.mScrollBar.Visible != this.mScrollBar.Maximum > this.mScrollBar.LargeChange)
        {
          this.panelPadding.Controls[1].Visible = this.mScrollBar.Maximum > this.mScrollBar.LargeChange;
          this.mScrollBar.Visible = this.mScrollBar.Maximum > this.mScrollBar.LargeChange;
          // Showing or hiding the vertical bar changes BodyWidth, so column widths and the
          // horizontal range are recomputed.
          this.ColumnResized();
        }
        // A new source always starts scrolled to the top, and a cached list is told which rows are
        // in view from there.
        this.mScrollBar.Value = 0;

        if (mDataGetter != null && mDataGetter.Source is ICachedList)
        {
          ((ICachedList)mDataGetter.Source).SetViewFrame((uint)(mScrollBar.Value / mRowSettings.Height), (uint)((mScrollBar.Value + BodyHeight - 2) / mRowSettings.Height));
        }
      }
    }

    #region GUI Events

    void mScrollBar_ValueChanged(object sender, EventArgs e)
    {
      if (mIsVirtual)
      {
        // Each scroll change re-arms the timer to 25 milliseconds, so continued scrolling keeps
        // postponing it and one delayed refresh runs after the scrolling pauses.
        mScrollDelayTimer.Change(25, Timeout.Infinite);
      }
      else
      {
        this.CustomRefresh();
      }
    }

    void mHScrollBar_ValueChanged(object sender, EventArgs e)
    {
      this.CustomRefresh();
    }
    #endregion

    #region Managed Event

    private void mColumns_Changed(object sender, EventArgs<bool> e)
    {
      // A true value marks a change that affects sorting, so SortOrderChanged is raised; any
      // column change recomputes widths and the horizontal range.
      if (e.Value)
      {
        this.OnSortOrderChanged(new SortOrderChangedEventArgs(this.GetSortOrder(), this.DataGetter.GetRow(this.SelectedRow)));
      }
      this.ColumnResized();
    }

    private void MediGrid_Changed(object sender, EventArgs e)
    {
      this.CustomRefresh();
      // When the selected row's object was not yet available at selection time, the first change
      // notification that can supply it stores it and raises SelectionChanged.
      if (this.mDataGetter != null && this.mSelectedData == null && this.mSelectedRow != -1 && this.mDataGetter.GetRow(this.mSelectedRow) != null)
      {
        this.mSelectedData = this.mDataGetter.GetRow(this.mSelectedRow);
        this.OnSelectionChanged(new SelectionChangedEventArgs(this.mSelectedRow));
      }
    }
    #endregion

    #region Events
    /// <summary>
    /// Occurs when [before paint row].
    /// </summary>
    public event EventHandler<BeforePaintRowEventArgs> BeforePaintRow;
    protected virtual void OnBeforePaintRow(BeforePaintRowEventArgs args)
    {
      if (this.BeforePaintRow != null)
      {
        this.BeforePaintRow(this, args);
      }
    }

    /// <summary>
    /// Occurs when [before paint cell].
    /// </summary>
    public event EventHandler<BeforePaintCellEventArgs> BeforePaintCell;
    protected virtual void OnBeforePaintCell(BeforePaintCellEventArgs args)
    {
      if (this.BeforePaintCell != null)
      {
        this.BeforePaintCell(this, args);
      }
    }

    /// <summary>
    /// Occurs when [selection changed].
    /// </summary>
    public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
    protected virtual void OnSelectionChanged(SelectionChangedEventArgs args)
    {
      // The row object is reloaded whenever a row is selected; SelectionChanged is raised only
      // when that object is non-null, and from another thread it is posted to the UI thread with
      // BeginInvoke.
      if (this.mSelectedRow != -1 && this.mDataGetter != null)
        this.mSelectedData = this.mDataGetter.GetRow(this.mSelectedRow);
      if ((this.SelectionChanged != null) && this.mSelectedData != null) {
        if(this.InvokeRequired)
          this.BeginInvoke(this.SelectionChanged, this, args);
        else
          this.SelectionChanged(this, args);
      }
    }

    /// <summary>
    /// Occurs when [cell clicked].
    /// </summary>
    public event EventHandler<CellClickedEventArgs> CellClicked;
    protected virtual void OnCellClicked(CellClickedEventArgs args)
    {
      if (this.CellClicked != null)
      {
        this.CellClicked(this, args);
      }
    }

    /// <summary>
    /// Occurs when [sort order changed].
    /// </summary>
    public event EventHandler<SortOrderChangedEventArgs> SortOrderChanged;
    protected virtual void OnSortOrderChanged(SortOrderChangedEventArgs args)
    {
      if (this.SortOrderChanged != null)
      {
        this.SortOrderChanged(this, args);
      }
    }
    #endregion

    #region Handlers
    private void mAppearance_Changed(object sender, EventArgs e)
    {
      // Keeps the vertical bar's top edge just below the header when the header setting changes.
      this.mScrollBar.Top = this.HeaderHeight;
      this.CustomRefresh();
    }

    #endregion

    private void panelPadding_Paint(object sender, PaintEventArgs e)
    {
      this.PaintAll(e);
    }

    private void GridView_Load(object sender, EventArgs e)
    {

    }

    public void DoMouseWheel(MouseEventArgs e)
    {
      // Lets other code forward a wheel event so it moves the selection the same way as
      // OnMouseWheel.
      this.OnMouseWheel(e);
    }

    public delegate void RefreshHandler();
  }
}
