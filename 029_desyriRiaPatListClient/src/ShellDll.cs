/*
 * Holds user32 P/Invoke declarations and one helper that estimates how many list view rows fit.
 * The structs mirror native layouts field by field, so their field order and types must not
 * change. GetWindowLongPtr and SetWindowLongPtr are exported only by 64-bit user32, so the 64
 * variants work only in a 64-bit process.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace de.syriRia.PatListClient
{
	/// <summary>
	/// Aufrufe in user32 für die Listenansicht (Sortierpfeile im Spaltenkopf, Fensterstil).
	/// </summary>
	public static class ShellDll
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct HDITEM
		{
			public int mask;
			public int cxy;
			public IntPtr pszText;
			public IntPtr hbm;
			public int cchTextMax;
			public int fmt;
			public IntPtr lParam;
			public int iImage;
			public int iOrder;
			public uint type;
			public IntPtr pvFilter;
			public uint state;
		}

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Lets a message that fills a rectangle write straight into the struct.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, out RECT lParam);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref HDITEM lParam);

		[DllImport("user32.dll")]
		public static extern IntPtr GetDC(IntPtr hWnd);

		[DllImport("user32.dll", EntryPoint = "GetWindowLong")]
		public static extern IntPtr GetWindowLong32(IntPtr hWnd, int nIndex);

		[DllImport("user32.dll", EntryPoint = "GetWindowLongPtr")]
		public static extern IntPtr GetWindowLongPtr64(IntPtr hWnd, int nIndex);

		[DllImport("user32.dll", EntryPoint = "SetWindowLong")]
		public static extern IntPtr SetWindowLongPtr32(IntPtr hWnd, int nIndex, int dwNewLong);

		[DllImport("user32.dll", EntryPoint = "SetWindowLongPtr")]
		public static extern IntPtr SetWindowLongPtr64(IntPtr hWnd, int nIndex, long dwNewLong);

		/// <summary>
		/// Anzahl der ganz sichtbaren Zeilen der Listenansicht: Höhe des Zeilenbereichs durch die Zeilenhöhe.
		/// </summary>
		public static int GetListviewVisibleItems(IntPtr hWnd)
		{
			ListView listView = Control.FromHandle(hWnd) as ListView;
			if (listView == null)
			{
				// A handle that does not belong to a Windows Forms ListView counts as zero visible
				// rows.
				return 0;
			}
			// Row height is taken as font height plus 4, and the header as one row plus 2. For
			// example, with Font.Height 13 the rows are 17 and the header 19, so a 200-pixel area
			// gives (200 - 19) / 17 = 10.
			int zeilenHoehe = listView.Font.Height + 4;
			int kopfHoehe = zeilenHoehe + 2;
			// Integer division drops a partly visible row. Max keeps short areas at 0; for
			// example, height 0 gives -19 / 17 = -1 before clamping.
			return Math.Max(0, (listView.ClientSize.Height - kopfHoehe) / zeilenHoehe);
		}
	}
}
