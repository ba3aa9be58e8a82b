using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace de.syriRia.Common.Controls
{
	public class MediLabel : Control
	{
		/// <summary>
		/// Initializes the MediLabel
		/// </summary>
		public MediLabel()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
		}

		private bool mDrawBorder = false;
		/// <summary>
		/// Negative values shrink the text area through Inflate. A 100x20 client area becomes
		/// 90x16, starting at (5, 2).
		/// </summary>
		private Size mPadding = new Size(-5, -2);
		private Color mBorderColor = Color.Black;
		private ContentAlignment mAlignment = ContentAlignment.MiddleLeft;

		/// <summary>
		/// Gets/Sets the text
		/// </summary>
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				// CR and CRLF both become LF. "\r\n" first turns into "\n\n" and then into "\n". A
				// null value throws.
				base.Text = value.Replace("\r", "\n").Replace("\n\n", "\n");
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets/sets the textlines
		/// </summary>
		[Category("Data")]
		public string[] Lines
		{
			get
			{
				return base.Text.Split('\n');
			}
			set
			{
				// Writes base.Text directly, so the line-ending normalization in Text is skipped.
				base.Text = string.Join("\n", value);
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets/sets the Padding 
		/// </summary>
		[Category("Appearance")]
		public Size Padding
		{
			get
			{
				return mPadding;
			}
			set
			{
				if (mPadding != value)
				{
					mPadding = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets/Sets the BorderColor
		/// </summary>
		[Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Color BorderColor
		{
			get
			{
				return mBorderColor;
			}
			set
			{
				if (mBorderColor != value)
				{
					mBorderColor = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets/sets the alignment of the label
		/// </summary>
		[Category("Appearance"), DefaultValue(ContentAlignment.MiddleLeft)]
		public ContentAlignment TextAlign
		{
			get
			{
				return mAlignment;
			}
			set
			{
				if (mAlignment != value)
				{
					mAlignment = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>Designer</summary>
		[Category("Appearance")]
		[DefaultValue(false)]
		public bool DrawBorder
		{
			get
			{
				return mDrawBorder;
			}
			set
			{
				if (mDrawBorder != value)
				{
					mDrawBorder = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Placess text on MediLabel
		/// </summary>
		/// <param name="pe"></param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			// Drawing errors are logged rather than rethrown, so a failed paint does not escape
			// OnPaint.
			try
			{
				System.Drawing.Rectangle rect = this.ClientRectangle;
				rect.Inflate(mPadding);
				DrawingUtility.DrawLinesInRect(pe.Graphics, rect, TextAlign, Font, ForeColor, BackColor, Lines);
			}
			catch (Exception e)
			{
				de.syriRia.Diagnostics.Verboser.WriteLineError(e);
			}
		}

		/// <summary>
		/// Paints the backcolors of the MediLabel
		/// </summary>
		/// <param name="pevent"></param>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pevent)
		{
			base.OnPaintBackground (pevent);
			// Fills the whole client area with an opaque BackColor before the optional border is drawn.
			if (this.BackColor.A == 255)
				pevent.Graphics.Clear(this.BackColor);

			if (BorderColor != Color.Transparent && mDrawBorder)
			{
				using (Pen pen = new Pen(BorderColor))
				{
					// Width-1 and Height-1 keep the right and bottom edges of the border inside
					// the client area.
					pevent.Graphics.DrawRectangle(pen, 0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
				}
			}
		}

		/// <summary>
		/// Designer
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Label
			// 
			this.ResumeLayout(false);

		}

	}
}
