/*
 * A ListView that paints with double buffering and removes its scroll-bar window styles when
 * window message 0x0083 arrives. It draws sort arrows in its header through native header messages
 * sent via ShellDll. It also tracks how many rows fit on screen, recounting them on every resize.
 * SetSortColumn maps a ColumnKeys value, stored in each column's Tag, to a header index and sets
 * one ascending arrow.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace de.syriRia.PatListClient
{
  public class ctlListView : ListView
  {
    private const int GWL_STYLE = (-16);
    private const int WS_HSCROLL = 0x100000;
    private const int WS_VSCROLL = 0x200000;

    private const int WM_ERASEBKGND = 0x0014;
    private const int HDI_FORMAT = 0x0004;
    private const int HDF_SORTUP = 0x0400;
    private const int HDF_SORTDOWN = 0x0200;
    private const int LVM_GETHEADER = 0x1000 + 31;
    private const int HDM_GETITEM = 0x1200 + 11;
    private const int HDM_SETITEM = 0x1200 + 12;

    /// <summary>
    /// Cached row count from ShellDll.GetListviewVisibleItems; it stays 0 until the first size
    /// change.
    /// </summary>
    private int mVisibleItemsCount = 0;
		public int VisibleItemsCount { get { return mVisibleItemsCount; } }
		public int MagicNumberForVisibleCount { get { return 3; } }


		public ctlListView()
    {
      //Use double-buffering on this ListView to reduce flicker
      this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true); 
    }

    protected override void WndProc(ref Message m)
    {
      try
      {
        // The window style is read before the message is forwarded to the base procedure, so the
        // scroll-bar bits are cleared before the base handles it.
        if (m.Msg == 0x0083)
        {
          int nStyle = GetWindowLong(this.Handle, GWL_STYLE);
          if ((nStyle & WS_VSCROLL) == WS_VSCROLL)      // vertical scroll bar present
          {
            // Removes only the vertical scroll-bar style bit and keeps every other style bit as
            // read.
            SetWindowLong(this.Handle, GWL_STYLE, (nStyle & ~WS_VSCROLL));
          }

          if ((nStyle & WS_HSCROLL) == WS_HSCROLL)      // horizontal scroll bar present
          {
            // Computed from the originally read style, so when a horizontal bar is present both
            // scroll-bar bits are removed together.
            SetWindowLong(this.Handle, GWL_STYLE, (nStyle & ~(WS_HSCROLL | WS_VSCROLL)));
          }
        }
      }
      catch { }

      base.WndProc(ref m);
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      mVisibleItemsCount = ShellDll.GetListviewVisibleItems(Handle);
    }

    /// <summary>
    /// A 4-byte IntPtr means a 32-bit process, which uses the 32-bit entry point; otherwise the
    /// 64-bit result is cast down to int, which keeps the lower 32 bits that hold the style flags.
    /// </summary>
    private static int GetWindowLong(IntPtr hWnd, int nIndex)
    {
      if (IntPtr.Size == 4)
      {
        return (int)ShellDll.GetWindowLong32(hWnd, nIndex);
      }

      return (int)(long)ShellDll.GetWindowLongPtr64(hWnd, nIndex);
    }

    private static int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong)
    {
      if (IntPtr.Size == 4)
      {
        return (int)ShellDll.SetWindowLongPtr32(hWnd, nIndex, dwNewLong);
      }

      return (int)(long)ShellDll.SetWindowLongPtr64(hWnd, nIndex, dwNewLong);
    }

    //ohne diese Methode würde im ctlDBObjectList beim Aktivieren des Fensters nicht
    //die komplette Liste neu gezeichnet, so dass nur bei einem Mausklick auf die
    //Listemitte der volle Focus-Rahmen angezeigt würde
    //http://stackoverflow.com/questions/777320/listview-in-c-sharp-is-not-redrawing-itself-on-activate
    protected override void OnNotifyMessage(Message m)
    {
      //Filter out the WM_ERASEBKGND message
      if (m.Msg != WM_ERASEBKGND)
      {
        base.OnNotifyMessage(m);
      }
    }

    /// <summary>
    /// Draws an arrow outline onto the header device context, just right of the measured title
    /// text. Example: for a header 24 pixels high, the top edge is at y 8 and the tip at
    /// (int)(2*24/3.0) - 1 = 15, inside a box 13 pixels wide.
    /// </summary>
    public void SetSortArrow_(int column, System.Windows.Forms.SortOrder sortOrder)
    {
      StringFormat format = new StringFormat();
      format.Alignment = StringAlignment.Near;
      format.LineAlignment = StringAlignment.Center;
      format.FormatFlags = StringFormatFlags.LineLimit;
      format.Trimming = StringTrimming.EllipsisCharacter;

      // window messages are used because of the lack of native .NET support
      IntPtr headerHandle = ShellDll.SendMessage(Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
      Graphics headerGraphics = Graphics.FromHdc(ShellDll.GetDC(headerHandle)); ;

      // get the position of the header item
      ShellDll.RECT headerItemRect;
      // Message 0x1200 + 7 fills headerItemRect with the header item's rectangle.
      ShellDll.SendMessage(Handle, 0x1200 + 7, column, out headerItemRect);// HDM_GETITEMRECT

      ColumnHeader header = this.Columns[column];
      int ArrowSizeMax = 13;
      SizeF HeaderSize = headerGraphics.MeasureString(header.Text, this.Font, header.Width, format);
      Rectangle HeaderRectangle = new Rectangle(headerItemRect.left, headerItemRect.top,
                                                  (int)HeaderSize.Width + 1, headerItemRect.bottom);
      Rectangle ArrowBox = new Rectangle(HeaderRectangle.Right, HeaderRectangle.Top, ArrowSizeMax,
                                          HeaderRectangle.Height);


      Point[] newpoints = new Point[0];
      newpoints = new Point[]{new Point(ArrowBox.Left + 1,HeaderRectangle.Height/3),
                              new Point(ArrowBox.Right - 2,HeaderRectangle.Height/3),
                              new Point(ArrowBox.Left + ArrowBox.Width / 2, (int)(2 * HeaderRectangle.Height / 3d) - 1)};
      headerGraphics.DrawPolygon(SystemPens.ControlDark, newpoints);
    }

    public void SetSortArrow(int column, System.Windows.Forms.SortOrder sortOrder)
    {
      // window messages are used because of the lack of native .NET support
      IntPtr headerHandle = ShellDll.SendMessage(Handle, LVM_GETHEADER, System.IntPtr.Zero, System.IntPtr.Zero);

      IntPtr sortColumn = new IntPtr(column);

      ShellDll.HDITEM item = new ShellDll.HDITEM();
      item.mask = HDI_FORMAT;
       
      // Reads the item's current format first, so that writing it back changes only the sort-arrow
      // bits and keeps alignment and the other flags.
      ShellDll.SendMessage(headerHandle, HDM_GETITEM, sortColumn, ref item);

      switch (sortOrder)
      {
        case System.Windows.Forms.SortOrder.Descending:
          // The opposite arrow flag is cleared before the new one is set, so at most one sort flag
          // stays on; None clears both.
          item.fmt &= ~HDF_SORTDOWN;
          item.fmt |= HDF_SORTUP;
          break;
        case System.Windows.Forms.SortOrder.Ascending:
          item.fmt &= ~HDF_SORTUP;
          item.fmt |= HDF_SORTDOWN;
          break;
        case System.Windows.Forms.SortOrder.None:
          item.fmt &= ~(HDF_SORTDOWN | HDF_SORTUP);
          break;
      }
      ShellDll.SendMessage(headerHandle, HDM_SETITEM, sortColumn, ref item);
    }
		public void SetSortColumn(ColumnKeys column)
		{
			for (int i = 0; i < Columns.Count; i++)
			{
				// Each column's Tag must hold a ColumnKeys value, because unboxing another type
				// throws. The matching column gets an ascending arrow and every other column has
				// its arrow removed.
				if ((ColumnKeys)Columns[i].Tag == column)
				{
					SetSortArrow(i, System.Windows.Forms.SortOrder.Ascending);
				}
				else
				{
					SetSortArrow(i, System.Windows.Forms.SortOrder.None);
				}
			}
		}

	}
}
