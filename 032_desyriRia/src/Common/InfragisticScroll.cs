/*
 * Adapts an Infragistics UltraScrollBar to the IScrollbar interface. Every range, step, size and
 * visibility property reads and writes the wrapped bar directly, and the bar's own Scroll event is
 * relayed through this object's Scroll event.
 */
using System;
using Infragistics.Win.UltraWinScrollBar;
using System.Windows.Forms;

namespace de.syriRia.Common
{
	internal sealed class InfragisticScroll : IScrollbar
	{
		private UltraScrollBar mScrollbar;

		public InfragisticScroll(UltraScrollBar scrollBar)
		{
			this.mScrollbar = scrollBar;
			this.mScrollbar.Scroll += this.mScrollbar_Scroll;
		}

		/// <summary>
		/// The bar's sender and ScrollEventArgs pass through unchanged, so handlers can cast the
		/// EventArgs back to ScrollEventArgs.
		/// </summary>
		void mScrollbar_Scroll(object sender, ScrollEventArgs e)
		{
			if(this.Scroll != null)
			{
				this.Scroll(sender, e);
			}
		}

		#region IScrollBar Members

		public event EventHandler Scroll;

		public int Maximum
		{
			get	{ return mScrollbar.Maximum; }
			set { mScrollbar.Maximum = value; }
		}

		public int Minimum
		{
			get	{ return this.mScrollbar.Minimum; }
			set { this.mScrollbar.Minimum = value; }
		}

		public int Value
		{
			get { return this.mScrollbar.Value; }
			set { this.mScrollbar.Value = value; }
		}

		public int SmallChange
		{
			get	{ return this.mScrollbar.SmallChange; }
			set	{ this.mScrollbar.SmallChange = value; }
		}

		public int LargeChange
		{
			get	{ return this.mScrollbar.LargeChange; }
			set	{ this.mScrollbar.LargeChange = value; }
		}

		#endregion

		#region IControl Members

		public int Width
		{
			get { return mScrollbar.Width; }
			set { mScrollbar.Width = value; }
		}

		public int Height
		{
			get { return mScrollbar.Height; }
			set	{ mScrollbar.Height = value; }
		}

		public bool Visible
		{
			get	{ return mScrollbar.Visible; }
			set { mScrollbar.Visible = value; }
		}

		#endregion

		#region IScrollBar Members


		/// <summary>
		/// Exposes the wrapped bar itself so callers can add it to a container's controls.
		/// </summary>
		public Control Control
		{
			get { return mScrollbar; }
		}

		#endregion
	}
}
