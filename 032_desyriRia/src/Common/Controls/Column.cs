/*
 * Describes one column of a table control: its key, titles, data binding, alignment, sort state
 * and width, most of them kept in an MdColumnStyle. A width is either static pixels (ConstantWidth
 * or FixedWidth flag) or a dynamic weight that shares the display width left over by the visible,
 * non-internal columns of the owning ColumnsCollection. Resizing a dynamic column with SetWidth
 * freezes it and the other visible dynamic columns at their current pixel widths. Changeables
 * snapshots and restores the user-adjustable state of a column by key. The attribute classes carry
 * report page formats, property paths, sort paths, resolvers, format strings and column styles for
 * declaring columns on types.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Text;
using System.Runtime.Serialization;

namespace de.syriRia.Common.Controls {

	public class Column {

		private string mKey;

		private IColumnBinding mColumnBinding;

		/// <summary>
		/// When null, width calculations treat this column as the only one.
		/// </summary>
		private ColumnsCollection mOwner = null;

		private SortOrder mSortOrder = SortOrder.None;

		public event EventHandler<CellOwnerDrawEventArgs> CellOwnerDraw;

		/// <summary>
		/// Holds title, long title, alignment, column type, min width and width, so replacing it in
		/// SetStyle changes all of these at once.
		/// </summary>
		private MdColumnStyle mStyle = new MdColumnStyle();

		#region Ctor

		public Column() { }

		public Column(IColumnBinding binding) {
			mColumnBinding = binding;
		}

		public Column(string key) : this(key, 75F) { }

		public Column(string key, string title) : this(key, title, 75F) { }

		public Column(string key, float width) : this(key, key, width) { }

		public Column(string key, float width, int minWidth) : this(key, key, width, minWidth) { }

		public Column(string key, string title, float width) : this(key, title, width, 20) { }

		/// <summary>
		/// Most shorter constructors end here: the title doubles as long title, the key becomes the
		/// single property path, alignment is MiddleLeft and type Default; e.g. new Column("Name")
		/// gets title "Name", width 75 and minWidth 20.
		/// </summary>
		public Column(string key, string title, float width, int minWidth) : this(key, title, title, width, minWidth, ColumnType.Default, new string[] { key }, ContentAlignment.MiddleLeft) { }
			
		public Column(string key, string title, string longTitle, float width, int minWidth) : this(key, title, longTitle, width, minWidth, ColumnType.Default, new string[] { key }, ContentAlignment.MiddleLeft) { }

		public Column(string key, string title, float width, int minWidth, ColumnType columnType, string[] binding, ContentAlignment alignment) : this(key, title, title, width, minWidth, columnType, binding, alignment, DefaultFormatter.TextFormatter) { }

		public Column(string key, string title, string longTitle, float width, int minWidth, ColumnType columnType, string[] binding, ContentAlignment alignment) : this(key, title, longTitle, width, minWidth, columnType, binding, alignment, DefaultFormatter.TextFormatter) { }

		public Column(string key, string title, float width, int minWidth, ColumnType columnType, string[] binding, ContentAlignment alignment, Formatter formatter) : this(key, title, title, width, minWidth, columnType, binding, alignment, formatter) { }
			
		public Column(string key, string title, string longTitle, float width, int minWidth, ColumnType columnType, string[] binding, ContentAlignment alignment, Formatter formatter) {
			this.Visible = true;
			this.Key = key;
			this.Title = title;
			this.LongTitle = longTitle;
			this.Binding.PropertyPaths = binding;
			this.Binding.Formatter = formatter;
			this.Alignment = alignment;
			this.ColumnType = columnType;
			this.mStyle.Width = width;
			this.MinWidth = minWidth;
			// Must run after ColumnType is assigned, because SetupWidth reads the type flags to
			// decide whether the width is pixels or a weight.
			SetupWidth(width);
		}

		/// <summary>
		/// Visible stays true from its field initializer, and the width is classified by the
		/// style's own ColumnType.
		/// </summary>
		public Column(string key, MdColumnStyle style) {
			this.Key = key;
			SetStyle(style);
		}

		#endregion

		private void SetStyle(MdColumnStyle style) {
			mStyle = style;
			SetupWidth(style.Width);
		}

		/// <summary>
		/// With ConstantWidth or FixedWidth the width is truncated to whole pixels; otherwise
		/// mStaticWidth is set to -1, which SetWidth reads as "still dynamic", and the width
		/// becomes this column's share weight.
		/// </summary>
		private void SetupWidth(float width) {
			if (HasColumnType(ColumnType.ConstantWidth) || HasColumnType(ColumnType.FixedWidth)) {
				mStaticWidth = (int) width;
			} else {
				mStaticWidth = -1;
				mDynamicWidth = width;
			}
		}
		


		#region Properties

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Key {
			get { return mKey; }
			set { mKey = value; }
		}

		[Browsable(false)]
		internal System.Drawing.ContentAlignment ImageAlignment {
			get { return mStyle.ImageAlignment; }
			private set { mStyle.ImageAlignment = value; }
		}

		[Browsable (true)]
		[NotifyParentProperty(true)]
		public virtual IColumnBinding Binding {
			// Lazily creates a ColumnBinding, so the setter can clear it but the next read makes a
			// new default one.
			get {
				if (mColumnBinding == null) { mColumnBinding = new ColumnBinding(); }
				return mColumnBinding;
			}
			set { mColumnBinding = value; }
		}

		/// <summary>
		/// Checks the field, not the property, so any earlier read of Binding that created the
		/// default binding makes this return true.
		/// </summary>
		protected virtual bool ShouldSerializeBinding() {
			return mColumnBinding != null;
		}

		protected virtual void ResetBinding() {
			mColumnBinding = null;
		}

		[DefaultValue(SortOrder.None)]
		[NotifyParentProperty(true)]
		public SortOrder SortOrder {
			get { return mSortOrder; }
			set { mSortOrder = value; }
		}

		/// <summary>
		/// -1 until a sort position is assigned; Changeables carries it across snapshots.
		/// </summary>
		private int mSortPosition = -1;
		[Browsable(false)]
		public int SortPosition {
			get { return mSortPosition; }
			set { mSortPosition = value; }
		}

		private bool mVisible = true;
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool Visible {
			get { return mVisible; }
			set { mVisible = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue(ContentAlignment.MiddleLeft)]
		public ContentAlignment Alignment {
			get { return mStyle.Alignment; }
			set { mStyle.Alignment = value; }
		}

		/// <summary>
		/// ToolTip fuer Spaltenueberschrift
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[Localizable(true)]
		public string LongTitle {
			// Falls back to Title, which itself may fall back to the first property path.
			get {
				if (mStyle.LongTitle == null) { return Title; }
				return mStyle.LongTitle;
			}
			set { mStyle.LongTitle = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[Localizable(true)]
		public string Title {
			get {
				// Only a null style title triggers the fallback; an empty string is returned as
				// is. With no property paths the result stays null.
				if (mStyle.Title == null) {
					string[] paths = this.GetPropertyPaths ();
					if (paths != null && paths.Length > 0) return paths[0];
				}
				return mStyle.Title;
			}
			set { mStyle.Title = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue(ColumnType.Default)]
		public ColumnType ColumnType {
			get { return mStyle.ColumnType; }
			set { mStyle.ColumnType = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue(16)]
		public int MinWidth {
			get { return mStyle.MinWidth; }
			set { mStyle.MinWidth = value; }
		}

		/// <summary>
		/// Relative weight used only while the column is dynamic; default 1.
		/// </summary>
		private float mDynamicWidth = 1;
		[Browsable(false)]
		[DefaultValue(1f)]
		private float DynamicWidth {
			get { return mDynamicWidth; }
		}
		
		/// <summary>
		/// -1 marks a dynamic column; any other value is a width in pixels.
		/// </summary>
		private int mStaticWidth = -1;
		[Browsable(false)]
		[DefaultValue(16)]
		private int StaticWidth {
			get { return mStaticWidth; }
		}

		#endregion

		/// <summary>
		/// Static columns return their pixel width unclamped. Dynamic columns get the display width
		/// minus the ConstantWidth sums, times their weight over all dynamic weights, and at least
		/// MinWidth; e.g. display 500, one constant column of 100, dynamic weights 75 and 25: the
		/// first gets 400 × 0.75 = 300.
		/// </summary>
		public int GetWidth(int displayWidth) {
			if (this.HasColumnType(ColumnType.ConstantWidth) || this.HasColumnType(ColumnType.FixedWidth)) return this.StaticWidth;

			int verfWidth = displayWidth - this.GetSumOfFix();
			float divisor = this.GetSumOfDynamic();
			// With no dynamic visible columns (for instance when this column is hidden) the factor
			// is 1 and the column takes all the remaining width.
			float factor = (divisor < float.Epsilon) ? 1 : this.mDynamicWidth / divisor;

			return System.Math.Max ((int)(verfWidth * factor), mStyle.MinWidth);
		}

		public void SetWidth (int displayWidth, int value) {

			// Values below MinWidth are ignored without notice.
			if (value < mStyle.MinWidth) return;

			// A dynamic column becomes ConstantWidth first, so the loop skips it and the siblings
			// are measured against the space left after the new value. Example: display 500, three
			// dynamic columns of weight 1, set the first to 300: the second gets (500 − 300) × 1/2
			// = 100 and is frozen, then the third gets 500 − 400 = 100.
			if (mStaticWidth == -1) {
				mStaticWidth = value;
				this.ColumnType |= ColumnType.ConstantWidth;
				//Alle bisherigen DynamicWidth Spalten in ConstantWidth Spalten umwandeln
				foreach (Column col in this.VisibleColumns) {
					if (!col.HasColumnType(ColumnType.ConstantWidth) && !col.HasColumnType(ColumnType.FixedWidth)) {
						col.mStaticWidth = col.GetWidth(displayWidth);
						col.ColumnType |= ColumnType.ConstantWidth;	//Flag samt Behaviour bleibt gleich!
					}
				}

			} else {

				// Already static (ConstantWidth or FixedWidth): only this column's pixel width
				// changes and siblings keep theirs.
				mStaticWidth = value;
			}
			
		} // SetWidth()
		

		/// <summary>
		/// Returns an empty array rather than null, so callers can index or join without checks.
		/// </summary>
		public string[] GetPropertyPaths () {
			if (this.Binding == null) return new string[0];
			if (this.Binding.PropertyPaths == null) return new string[0];
			return this.Binding.PropertyPaths;
		}

		/// <summary>
		/// Priority: explicit sort paths, then property paths, then the image binding as a single
		/// path; an empty array if the binding has none of them.
		/// </summary>
		public string[] GetSortOrderPropertyPaths() {
			string[] sortPropPaths = new string[0];
			if (this.Binding != null) {
				if (this.Binding.SortOrderPropertyPaths != null) {
					sortPropPaths = this.Binding.SortOrderPropertyPaths;
				} else if (this.Binding.PropertyPaths != null) {
					sortPropPaths = this.Binding.PropertyPaths;
				} else if (this.Binding.ImageBinding != null) {
					sortPropPaths = new string[] { this.Binding.ImageBinding };
				}
			}
			return sortPropPaths;
		}

		/// <summary>
		/// Sums only ConstantWidth columns that are not also FixedWidth, so FixedWidth columns take
		/// nothing from the width that dynamic columns share.
		/// </summary>
		private int GetSumOfFix() {
			int i = 0;
			foreach (Column col in this.VisibleColumns) {
				if (col.HasColumnType(ColumnType.ConstantWidth) && !col.HasColumnType(ColumnType.FixedWidth)) i += col.StaticWidth;
			}
			return i;
		}

		private float GetSumOfDynamic() {
			float f = 0;
			foreach (Column col in this.VisibleColumns) {
				if (!col.HasColumnType(ColumnType.ConstantWidth) && !col.HasColumnType(ColumnType.FixedWidth)) f += col.DynamicWidth;
			}
			return f;
		}

		/// <summary>
		/// Lazily enumerated, skipping null entries, hidden columns and columns flagged Internal;
		/// without an owner it yields this column alone if it passes the same tests.
		/// </summary>
		private IEnumerable<Column> VisibleColumns {
			get {
				if (this.Owner != null) {
					foreach (Column col in this.Owner) {
						if (col == null) continue;
						if (!col.Visible) continue;
						if (col.HasColumnType(ColumnType.Internal)) continue;
						yield return col;
					}
				} else {
					if (!this.Visible) yield break;
					if (this.HasColumnType(ColumnType.Internal)) yield break;
					yield return this;
				}
			}
		}

		/// <summary>
		/// True only when every bit of colType is set in this column's type.
		/// </summary>
		public bool HasColumnType(ColumnType colType) {
			return (this.ColumnType & colType) == colType;
		}

		/// <summary>
		/// Returns false unless a handler set WasHandled, which is reset before the event is
		/// raised.
		/// </summary>
		public bool RaiseCellOwnerDraw(Graphics g, Column column, int row, Appearance rowApp, Rectangle cellInnerRect, object cellObject) {
			CellOwnerDrawEventArgs args = new CellOwnerDrawEventArgs(g, column, row, rowApp, cellInnerRect, cellObject);
			args.WasHandled = false;
			this.OnCellOwnerDraw(args);
			return args.WasHandled;
		}

		protected virtual void OnCellOwnerDraw(CellOwnerDrawEventArgs args) {
			if (this.CellOwnerDraw != null) this.CellOwnerDraw(this, args);
		}

		/// <summary>
		/// These setters return the column itself so calls can be chained after construction.
		/// </summary>
		public Column SetImageBinding(string binding, ImageCollection images, System.Drawing.ContentAlignment alignmnet) {
			this.Binding.ImageBinding = binding;
			this.Binding.Images = images;
			this.ImageAlignment = alignmnet;
			return this;
		}

		public Column SetValueMapping(ValueMappingHandler mapping) {
			this.Binding.ValueMapping = mapping;
			return this;
		}

		public Column Show(bool visible) {
			this.Visible = visible;
			return this;
		}

		/// <summary>
		/// Produces text such as "Name:Name, visible" from the title, the paths joined by ';' and
		/// the visibility.
		/// </summary>
		public override string ToString() {
			return String.Format ("{2}:{0}, {1}", String.Join (";", GetPropertyPaths()), (this.Visible ? "visible":"hidden"), this.Title);
		}

		#region [PROPERTY] Owner

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ColumnsCollection Owner {
			get { return mOwner; }
			set { mOwner = value; }
		}
		#endregion

		#region ChanceableValues

		/// <summary>
		/// Value-type snapshot of the state a user can change at run time; titles, alignment and
		/// binding are not included.
		/// </summary>
		[Serializable()]
		public struct Changeables {
			
			/// <summary>
			/// Schluessel der Spalte
			/// </summary>
			public string Key;

			#region Eigenschaften

			/// <summary>
			/// Angabe ob Spalte in der Spaltentabelle sichtbar ist
			/// </summary>
			public bool Visible;
			/// <summary>
			/// Wert der die Spaltenbreite bzw. anteilige Spaltenbreite festlegt
			/// </summary>
			public float DynamicWidth;
			/// <summary>
			/// Wert der die statische Spaltenbreite festlegt
			/// </summary>
			public int StaticWidth;
			/// <summary>
			/// Angabe ob die Spalte sortiert ist
			/// </summary>
			public SortOrder SortOrder;
            
			/// <summary>
			/// Angabe wie die spalte an welcher Sortierstelle steht
			/// </summary>
			public int SortPosition;
            
			/// <summary>
			/// Der Spaltentyp
			/// </summary>
			public ColumnType ColumnType;
			#endregion

			public Changeables (Column col) {
				// Assigning a default struct first sets every field, which C# requires before the
				// constructor may call an instance method.
				this = new Changeables ();
				KeepValues (col);
			}

			public void KeepValues (Column col) {
				this.Key = col.Key;
				this.DynamicWidth = col.mDynamicWidth;
				this.StaticWidth = col.mStaticWidth;
				this.Visible = col.Visible;
				this.SortOrder = col.SortOrder;
                this.SortPosition = col.SortPosition;
                this.ColumnType = col.ColumnType;
			}

			/// <summary>
			/// Initialisiert eine Column anhand dieses Objekts.
			/// </summary>
			public void UpdateValues (Column col) {
				// Applies only to the column with the same key, otherwise throws
				// ArgumentException. Widths are written straight to the fields without SetupWidth,
				// so the stored ColumnType and widths are restored exactly as captured.
				if (col.Key != this.Key) throw new ArgumentException (String.Format (ResourceManager.GetResourceString("strCannotReplaceColumnDef", col.Key, this.Key)));
				col.mDynamicWidth = this.DynamicWidth;
				col.mStaticWidth = this.StaticWidth;
				col.Visible = this.Visible;
				col.SortOrder = this.SortOrder;
                col.SortPosition = this.SortPosition;
                col.ColumnType = this.ColumnType;
			}
		}
		#endregion
	} // class Column

	/// <summary>
	/// Holds a report page size and margins; the shorter overloads use one value for left and right
	/// and another for top and bottom, or one for all four.
	/// </summary>
	public class MdReportAttribute : Attribute {
		private MdReportFormat mFormat;

		public MdReportFormat Format {
			get { return mFormat; }
			set { mFormat = value; }
		}

		public MdReportAttribute(float width, float height, float leftMargin, float rightMargin, float topMargin, float bottomMargin) {
			this.Format = new MdReportFormat (new System.Drawing.SizeF(width, height), new MarginF (leftMargin, rightMargin, topMargin, bottomMargin));
		}

		public MdReportAttribute(float width, float height, float horizontalMargin, float verticalMargin) : this(width, height, horizontalMargin, horizontalMargin, verticalMargin, verticalMargin) { }

		public MdReportAttribute(float width, float height, float allMargin) : this(width, height, allMargin, allMargin, allMargin, allMargin) { }
	}


	public class MdColumnPropertyPathsAttribute : Attribute {
		private string[] mPaths;

		public string[] Paths {
			get { return mPaths; }
			set { mPaths = value; }
		}

		public MdColumnPropertyPathsAttribute(params string[] paths) {
			this.Paths = paths;
		}
	}

	public class MdColumnSortOrderPropertyPathsAttribute : Attribute {
		private string[] mPaths;

		public string[] Paths {
			get { return mPaths; }
			set { mPaths = value; }
		}

		public MdColumnSortOrderPropertyPathsAttribute(params string[] paths) {
			this.Paths = paths;
		}
	}

	public class MdColumnResolverAttribute : Attribute {
		private IResolver mResolver;

		public IResolver Resolver {
			get { return mResolver; }
			private set { mResolver = value; }
		}

		/// <summary>
		/// Builds the resolver through the type's public parameterless constructor when the
		/// attribute is created; a type without one makes GetConstructor return null and the call
		/// throw, and a type not implementing IResolver leaves Resolver null.
		/// </summary>
		public MdColumnResolverAttribute (Type resolverType) {
			Resolver = resolverType.GetConstructor (Type.EmptyTypes).Invoke(null) as IResolver;
		}
	}

	public class MdColumnFormatAttribute : Attribute {
		private string mFormatString;

		public string FormatString {
			get { return mFormatString; }
			set { mFormatString = value; }
		}

		public MdColumnFormatAttribute(string format) {
			this.FormatString = format;
		}
	}

	public class ViewColumnAttribute : MdColumnAttribute {
		/// <summary>
		/// Without an image alignment the first overload uses MiddleLeft; ReportColumnAttribute
		/// always passes MiddleLeft.
		/// </summary>
		public ViewColumnAttribute(int index, bool visible, string title, string longTitle, float width, int minWidth, ColumnType columnType, ContentAlignment alignment) : base(index,visible,title,longTitle, width, minWidth, columnType, alignment, System.Drawing.ContentAlignment.MiddleLeft){ }
		public ViewColumnAttribute(int index, bool visible, string title, string longTitle, float width, int minWidth, ColumnType columnType, ContentAlignment alignment, System.Drawing.ContentAlignment imageAlignement) : base(index, visible, title, longTitle, width, minWidth, columnType, alignment, imageAlignement) { }
	}

	public class ReportColumnAttribute : MdColumnAttribute {
		public ReportColumnAttribute(int index, bool visible, string title, string longTitle, float width, int minWidth, ColumnType columnType, ContentAlignment alignment) : base(index, visible, title, longTitle, width, minWidth, columnType, alignment, System.Drawing.ContentAlignment.MiddleLeft) { }
	}
	
	public abstract class MdColumnAttribute : Attribute {
		private int mIndex;
		private bool mVisible;
		private MdColumnStyle mColumn;

		public int Index {
			get { return mIndex; }
			set { mIndex = value; }
		}

		public bool Visible {
			get { return mVisible; }
			set { mVisible = value; }
		}

		public MdColumnStyle Column {
			get { return mColumn; }
			private set { mColumn = value; }
		}

		public MdColumnAttribute(int index, bool visible, string title, string longTitle, float width, int minWidth, ColumnType columnType, System.Drawing.ContentAlignment alignment, System.Drawing.ContentAlignment imageAlignement) {
			
			this.Index = index;
			this.Visible = visible;
			// Title and long title go through ResourceManager.GetResourceString before the style
			// is built, so the attribute arguments are lookup keys for it.
			title = ResourceManager.GetResourceString(title);
			longTitle = ResourceManager.GetResourceString(longTitle);
			this.Column = new MdColumnStyle(title, longTitle, width, minWidth, columnType, alignment, imageAlignement);
		}
	}
}
