using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace de.syriRia.Common.Controls
{
	/// <summary>
	/// Used for Columns
	/// </summary>
	public struct Cell
	{
		public readonly int Row;
		public readonly int Column;

		public Cell(int row, int column)
		{
			// A -1 in either coordinate makes both -1, so new Cell(3, -1) == Cell.Undefined.
			if (row == -1 || column == -1)
			{
				Row = -1;
				Column = -1;
				return;
			}
			Row = row;
			Column = column;
		}

		/// <summary>
		/// Marker for "no cell". Compare with == or Equals, which check both coordinates.
		/// </summary>
		public static Cell Undefined = new Cell(-1, -1);

		public static bool operator == (Cell cell1, Cell cell2)
		{
			return cell1.Column == cell2.Column && cell1.Row == cell2.Row;
		}

		public static bool operator != (Cell cell1, Cell cell2)
		{
			return cell1.Column != cell2.Column || cell1.Row != cell2.Row;
		}

		public override bool Equals(object obj)
		{
			// Uses the same equality as the == operator. Boxed values of any other type are never
			// equal.
			return obj is Cell && ((Cell)obj).Column == this.Column && ((Cell)obj).Row == this.Row;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	/// <summary>
	/// Element for Rows-Collection
	/// </summary>
	[TypeConverterAttribute(typeof(EmptyExpandableObjectConverter))]
	public class RowSettings
	{
		/// <summary>
		/// Initializes RowSettings
		/// </summary>
		/// <param name="height"></param>
		public RowSettings(int height)
		{
			// Stored as given, with no range check.
			mHeight = height;
		}

		public int mHeight;

		/// <summary>
		/// Height of the element
		/// </summary>
		public int Height
		{
			get
			{
				return mHeight;
			}
			set
			{
				mHeight = value;
			}
		}
	}





	/// <summary>
	/// Event is fired, if a cell has to be drawn with the ownerdrawn paradigm.
	/// </summary>
	public class CellOwnerDrawEventArgs : EventArgs
	{
		/// <summary>
		/// Reference to the Graphics object
		/// </summary>
		public readonly System.Drawing.Graphics Graphics;

		/// <summary>
		/// The Column of the cell
		/// </summary>
		public readonly Column Column;

		/// <summary>
		/// Index of the row
		/// </summary>
		public readonly int RowIndex;

		/// <summary>
		/// Combined row and column appearance, with column appeareance
		/// overriding row appearance
		/// </summary>
		public readonly Appearance Appearance;

		/// <summary>
		/// Rectangle where the content of a cell is placed; 
		/// fits exactly inside the border of the cell
		/// </summary>
		public readonly System.Drawing.Rectangle CellRect;

		/// <summary>
		/// The value of the cell
		/// </summary>
		public readonly object CellObject;

		/// <summary>
		/// Boolean that must be set to true if the CellObject has been painted with the Graphics-Object
		/// </summary>
		public bool WasHandled = true;

		/// <summary>
		/// Initializes the args
		/// </summary>
		public CellOwnerDrawEventArgs(System.Drawing.Graphics g, Column column, int row, Appearance rowApp, System.Drawing.Rectangle cellInnerRect, object cellObject)
		{
			Graphics = g;
			Column = column;
			RowIndex = row;
			// Stored as passed in. This constructor does not merge row and column appearance.
			Appearance = rowApp;
			CellRect = cellInnerRect;
			CellObject = cellObject;
		}
	}

	/// <summary>
	/// Event is fired, if the selection has changed
	/// </summary>
	public class SelectionChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Index of the new Selection
		/// </summary>
		public readonly int Selection;

		/// <summary>
		/// Initializes the args
		/// </summary>
		public SelectionChangedEventArgs(int newSelection)
		{
			// Stored as passed in, with no range check.
			Selection = newSelection;
		}
	}

	/// <summary>
	/// Event is fired, when a cell was clicked
	/// </summary>
	public class CellClickedEventArgs : EventArgs
	{
		/// <summary>
		/// The clicked row
		/// </summary>
		public readonly int Row;

		/// <summary>
		/// The Column of the clicked cell
		/// </summary>
		public readonly int Column;

		/// <summary>
		/// The mousebuttons that were pressed
		/// </summary>
		public readonly MouseButtons Buttons;

		/// <summary>
		/// Whether the event was a doubleclick
		/// </summary>
		public readonly bool DoubleClick;

		/// <summary>
		/// Mouse coordinate X
		/// </summary>
		public readonly int X;

		/// <summary>
		/// Mouse coordinate Y
		/// </summary>
		public readonly int Y;

		/// <summary>
		/// Initializes the event
		/// </summary>
		public CellClickedEventArgs(int row, int column, MouseButtons buttons, bool doubleClick)
		{
			// This overload leaves X and Y at 0, so a position of (0, 0) may mean that no
			// coordinates were supplied.
			Row = row;
			Column = column;
			Buttons = buttons;
			DoubleClick = doubleClick;
		}
		/// <summary>
		/// Initializes the event
		/// </summary>
		public CellClickedEventArgs(int row, int column, MouseButtons buttons, bool doubleClick, int x, int y)
		{
			Row = row;
			Column = column;
			Buttons = buttons;
			DoubleClick = doubleClick;
			X = x;
			Y = y;
		}
	}

	/// <summary>
	/// Event is fired when the data was sorted
	/// </summary>
	public class SortOrderChangedEventArgs : EventArgs
	{
		/// <summary>
		/// The new order of the data
		/// </summary>
		public string[] SortOrder;

		/// <summary>
		/// The index of the last Row in the OLD sort order
		/// </summary>
		public object PreviousSelection;

		/// <summary>
		/// Initializes the event
		/// </summary>
		public SortOrderChangedEventArgs(string[] sortOrder, object previousSelection)
		{
			// Keeps the caller's array reference, not a copy. Later changes to that array are
			// visible to handlers.
			SortOrder = sortOrder;
			PreviousSelection = previousSelection;
		}
	}
}
