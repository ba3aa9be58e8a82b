/*
 * Limits a TextBox to whole numbers between MinValue and MaxValue and moves the caret across
 * sibling PartTextBoxes as if they were one segmented field. PreProcessMessage screens each
 * key-down and blocks keys whose result would leave the range. OnKeyDown saves the text in
 * mLastText, and OnKeyUp strips non-digits and reverts to that saved text if the value is still
 * out of range. The Text setter silently ignores values that are out of range or cannot be parsed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace de.syriRia.Common.Controls
{
	/// <summary>
	/// Summary description for PartTextBox.
	/// </summary>
	public class PartTextBox : TextBox
	{
		/// <summary>Designer</summary>
		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Specifies if text should be overwritten")]
		public bool OverWriteMode
		{
			get
			{
				return mOverwrite;
			}
			set
			{
				if (value != mOverwrite)
				{
					mOverwrite = value;
				}
			}
		}

		private int mMinValue;

		/// <summary>Designer</summary>
		[Category("Behavior")]
		[DefaultValue(0)]
		[Description("Minimal value that can be typed.")]
		public int MinValue
		{
			get
			{
				return mMinValue;
			}
			set
			{
				if (value != mMinValue)
				{
					try
					{
						// The NumericValue setter checks against the old range, so a new minimum
						// outside that range throws; the exception is dropped and the minimum is
						// stored anyway. For example, changing the minimum from 0 to 5 while the
						// value is 3 rewrites the text to 5.
						if (NumericValue < value)
						{
							NumericValue = value;
						}
					}
					catch{}
					mMinValue = value;
				}
			}
		}

		private int mMaxValue = 999;

		/// <summary>Designer</summary>
		[Category("Behavior")]
		[DefaultValue(999)]
		[Description("Maximal value that can be typed.")]
		public int MaxValue
		{
			get
			{
				return mMaxValue;
			}
			set
			{
				if (value != mMaxValue)
				{
					try
					{
						if (NumericValue > value)
						{
							NumericValue = value;
						}
					}
					catch{}
					mMaxValue = value;
				}
			}
		}

		private bool mOverwrite = true;



		/// <summary>
		/// Holds the text as it was when the last key went down, for OnKeyUp to fall back on.
		/// </summary>
		private string mLastText = "";

		/// <summary>
		/// Designer
		/// </summary>
		public override string Text
		{
			set
			{
				try
				{
					int selectionStart = this.SelectionStart;
					bool inRange = true;
					
					// An empty string is accepted only when the minimum is 0; otherwise int.Parse
					// throws and the catch leaves the text as it was. A parsable value outside the
					// range, such as 300 with a maximum of 255, is dropped, but the whole text is
					// still selected.
					if (!(this.mMinValue == 0 && value == ""))
					{
						int tmp = int.Parse(value);
                        if (tmp < this.mMinValue || tmp > this.mMaxValue)
                        {
                            inRange = false;
                        }

					}
					if (inRange)
					{
                        base.Text = value;
					}
					this.SelectAll();
				}
				catch{}
			}
			get
			{
				return base.Text;
			}
		}

		/// <summary>
		/// Designer
		/// </summary>
		public override void ResetText()
		{
			Text = mMinValue.ToString();
		}


		/// <summary>Designer</summary>
		public int NumericValue
		{
			get
			{
				if (Text != "")
				{
					// An empty box reads as 0 even when MinValue is higher.
					return int.Parse(Text);
				}
				return 0;
			}
			set
			{
				if (value >= mMinValue && value <= mMaxValue)
					Text = value.ToString();
				else
					throw new ArgumentOutOfRangeException();
			}
		}

		public PartTextBox() : base()
		{

		}

		private bool MoveFocus(bool forward)
		{
			return MoveFocus(forward, false);
		}

		private bool MoveFocus(bool forward, bool selectAll)
		{
			// Focus moves only to the next control in the parent's tab order, and only if that
			// control is another PartTextBox; the return value says whether it moved. Moving
			// forward without selectAll puts the caret at the start.
			if (this.Parent != null)
			{
				Control c = this.Parent.GetNextControl(this, forward);
				if (c != null)
				{
					if (c is PartTextBox)
					{
						c.Focus();
						if (selectAll)
						{
							((PartTextBox)c).SelectAll();
						}
						else
						{
                            if (forward)
                            {
                                ((PartTextBox)c).Select(0, 0);
                            }
						}
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Designer
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			mLastText = Text;

			// For top-row digits KeyValue converts to '0'..'9', but NumPad0..9 (96..105) convert
			// to other characters, which is why the second check exists.
			if (!Char.IsDigit(Convert.ToChar(e.KeyValue)))
			{
				if (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9)
				{

					if (e.KeyCode == Keys.Left && this.SelectionStart == 0
						|| e.KeyCode == Keys.Right && this.SelectionStart == this.TextLength)
					{
						if (this.MoveFocus(e.KeyCode != Keys.Left))
						{
							e.Handled = true;
						}
					}
				}
			}

			base.OnKeyDown (e);
		}


		/// <summary>
		/// Designer
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			for (int i = 0; i < Text.Length; i++)
			{
				if (!Char.IsDigit(Text, i))
				{
					// base.Text bypasses the range check, and i steps back so the character that
					// shifts into this index is tested too; pasted "1a2" becomes "12".
					base.Text = Text.Substring(0, i) + Text.Substring(i + 1, Text.Length - i - 1);
					--i;
				}
			}

			try
			{
				if (Text != "")
				{
					int tmpValue = Int32.Parse(Text);
					if (tmpValue > mMaxValue || tmpValue < mMinValue)
					{
						// The Text setter selects everything, so the caret position is saved here
						// and restored afterwards.
						int tmpss = this.SelectionStart;
						Text = mLastText;
						this.SelectionStart = tmpss;
					}
				}
			}
			catch
			{
				// Reached when the digits overflow int; the previous text comes back with
				// everything selected.
				Text = mLastText;
			}

			if (Char.IsDigit(Convert.ToChar(e.KeyValue)) || e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
			{
				// After a digit, a full field with the caret at its end jumps to the next field.
				if (this.SelectionStart == this.MaxLength && this.TextLength == this.MaxLength)
				{
					MoveFocus(true);
				}
			}

			base.OnKeyUp (e);
		}



		/// <summary>
		/// Designer
		/// </summary>
		public override bool PreProcessMessage( ref System.Windows.Forms.Message msg )
		{
			bool ret = base.PreProcessMessage (ref msg);
			// 0x100 is WM_KEYDOWN. Keys are screened only when no modifier is held, and returning
			// true swallows the key.
			if(msg.Msg == 0x100) 
			{
				Keys keyCode = (Keys) (int) msg.WParam | Control.ModifierKeys;
				Keys keyCode2 = (Keys) (int) msg.WParam;
				if ((int)Control.ModifierKeys == 0)
				{
					switch (keyCode2)
					{
						case Keys.Back:
							// Backspace at the start moves to the previous field with its text
							// selected; the key is swallowed unless this field has a selection to
							// delete.
							if (this.SelectionStart == 0)
							{
								this.MoveFocus(false, true);
								return this.SelectionLength <= 0;
							}
							return ret;
						case Keys.Space:
		
							this.MoveFocus(true);
						
							return this.SelectionLength <= 0;
						case Keys.Up:
							if (this.NumericValue < this.mMaxValue)
							{
								
								// Max lifts an empty box, which reads as 0, straight to MinValue;
								// with a minimum of 5 the result is 5, not 1.
								this.NumericValue = System.Math.Max(this.NumericValue + 1, this.mMinValue);
							}
							return true;
						case Keys.Down:
							if (this.NumericValue > this.mMinValue)
							{
								
								this.NumericValue--;
							}
							return true;
						case Keys.Left:
						case Keys.Right:
							// Left and Right pass through so that OnKeyDown can move between
							// fields at the edges.
							return false;
						
						case Keys.Delete:
							if (this.SelectionStart == this.TextLength)
							{
								this.MoveFocus(true);
								return true;
							}
							return ret;
					}
					int tmp = (int)keyCode2;
					// Control characters such as Tab pass through. Any other non-digit key, such
					// as a letter or F1 (112), is swallowed.
					if (!Char.IsControl(Convert.ToChar(keyCode2)))
					{
						if (!Char.IsDigit(Convert.ToChar(tmp)))
						{
							if ((int)keyCode2 >= 96 && (int)keyCode2 <= 105)
							{
							}
							else
							{
								return true;
							}
						}
						if (tmp >= 96)	// OEM-Keys konvertieren
						{
							// Subtracting 48 from NumPad codes 96..105 gives '0'..'9'; NumPad7 is
							// 103, which becomes 55, the character '7'.
							tmp -= 48;	// OEM-Key - 48 -> Zahl
						}

						// Overwrite mode selects the character after the caret so the typed digit
						// replaces it; with the caret at 0 in "25", typing 3 gives "35".
						if (mOverwrite && this.SelectionLength == 0 && this.SelectionStart < this.TextLength)
						{
							this.SelectionLength = 1;
						}

						// Builds the text this key would produce and swallows the key if that text
						// is out of range or does not parse; typing 6 at the end of "25" gives
						// 256, which is blocked when the maximum is 255.
						string tmpText = this.Text.Remove(this.SelectionStart, this.SelectionLength).Insert(this.SelectionStart, new string(Convert.ToChar(tmp), 1));

						try
						{
							int tmpValue = Int32.Parse(tmpText);
							if (tmpValue > MaxValue || tmpValue < MinValue)
							{
								return true;
							}
						}
						catch
						{
							return true;
						}
					}
				}
		}
			return ret;
		}

		/// <summary>
		/// Designer
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);
		}
	}
}
