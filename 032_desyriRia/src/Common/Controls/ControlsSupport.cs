using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace de.syriRia.Common.Controls
{
	/// <summary>
	/// Farben und Schrift einer Zeile oder Zelle der <see cref="GridView"/>.
	/// </summary>
	public class Appearance : ICloneable
	{
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Font Font { get; set; }
		public Color SelectedBackColor { get; set; }
		/// <summary>
		/// Zweite Farbe des Verlaufs einer ausgewählten Zeile; Color.Empty zeichnet einfarbig.
		/// </summary>
		public Color SelectedBackColor2 { get; set; }
		public Color SelectedForeColor { get; set; }

		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>
	/// Daten des Ereignisses vor dem Zeichnen einer Zeile.
	/// </summary>
	public class BeforePaintRowEventArgs : EventArgs
	{
		public BeforePaintRowEventArgs(int row, Appearance appearance, object rowObject)
		{
			Row = row;
			Appearance = appearance;
			RowObject = rowObject;
		}

		public int Row { get; private set; }
		public Appearance Appearance { get; set; }
		public object RowObject { get; private set; }
	}

	/// <summary>
	/// Daten des Ereignisses vor dem Zeichnen einer Zelle; die Handler können Aussehen, Ausgabe,
	/// Ausrichtung und Tooltip ändern.
	/// </summary>
	public class BeforePaintCellEventArgs : EventArgs
	{
		public BeforePaintCellEventArgs(Column column, int row, int columnIndex, Rectangle cellRect, Appearance appearance, object cellObject)
		{
			Column = column;
			Row = row;
			ColumnIndex = columnIndex;
			CellRect = cellRect;
			Appearance = appearance;
			CellObject = cellObject;
		}

		public Column Column { get; private set; }
		public int Row { get; private set; }
		public int ColumnIndex { get; private set; }
		public Rectangle CellRect { get; private set; }
		public object CellObject { get; private set; }
		public Appearance Appearance { get; set; }
		/// <summary>
		/// Ersetzt den gezeichneten Wert, wenn nicht null.
		/// </summary>
		public object Output { get; set; }
		public string ToolTip { get; set; }
		public Size Padding { get; set; }
		public Point Offset { get; set; }
		public ContentAlignment Alignment { get; set; }
		public ContentAlignment ImageAlignment { get; set; }
	}

	/// <summary>
	/// Aktionen einer bearbeitbaren Liste.
	/// </summary>
	public enum ActionTypes
	{
		Add,
		Edit,
		Delete
	}

	/// <summary>
	/// Aufklappbarer Eigenschaftswert im PropertyGrid, der selbst keinen Text anzeigt.
	/// </summary>
	public class EmptyExpandableObjectConverter : ExpandableObjectConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
				return string.Empty;
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Auswahl von Dateien und Ordnern; ItemTypes unterscheidet die Einträge.
	/// </summary>
	public class ctlFileChooser : UserControl
	{
		public enum ItemTypes
		{
			File,
			Directory,
			NotFound
		}
	}

	/// <summary>
	/// Schaltfläche im Stil des Designs (ItemType), die ihre Beschriftung selbst zeichnet.
	/// </summary>
	public class Button : XpThemeControl
	{
		private string mCaption = "";

		public Button()
		{
			UserPaintNonXp += PaintNonXp;
		}

		[Category("Appearance"), DefaultValue("")]
		public string Caption
		{
			get { return mCaption; }
			set
			{
				mCaption = value ?? "";
				Invalidate();
			}
		}

		private void PaintNonXp(object sender, UserPaintNonXpEventArgs e)
		{
			ButtonState state = e.CurrentState == States.Pressed ? ButtonState.Pushed : (e.CurrentState == States.Disabled ? ButtonState.Inactive : ButtonState.Normal);
			ControlPaint.DrawButton(e.Graphics, ClientRectangle, state);
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			TextRenderer.DrawText(pe.Graphics, mCaption, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
		}
	}

	/// <summary>
	/// Aufklappender Kalender, der bei Auswahl eines Tages DateSelected meldet und sich schließt.
	/// </summary>
	public class Calendar : Form
	{
		private readonly MonthCalendar mMonthCalendar = new MonthCalendar();

		public event DateRangeEventHandler DateSelected;

		public Calendar()
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			mMonthCalendar.MaxSelectionCount = 1;
			mMonthCalendar.Location = Point.Empty;
			mMonthCalendar.DateSelected += OnCalendarDateSelected;
			Controls.Add(mMonthCalendar);
			ClientSize = mMonthCalendar.Size;
		}

		public void SetDate(DateTime date)
		{
			if (date >= mMonthCalendar.MinDate && date <= mMonthCalendar.MaxDate)
				mMonthCalendar.SetDate(date);
		}

		private void OnCalendarDateSelected(object sender, DateRangeEventArgs e)
		{
			if (DateSelected != null)
				DateSelected(this, e);
			Close();
		}

		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			Close();
		}
	}
}
