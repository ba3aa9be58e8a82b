using System;
using System.Drawing;

namespace de.syriRia.Common
{
	#region TextProperties
	/// <summary>
	/// Describes how to draw text.
	/// </summary>
	public sealed class TextProperties
	{
		/// <summary>
		/// Event Handler, called when Text is needed
		/// </summary>
		public event EventHandler<EventArgs<String>> TextNeeded;

		/// <summary>
		/// Gets or sets the Tag.
		/// </summary>
		public Object Tag;

		/// <summary>
		/// Gets or sets the Offset.
		/// </summary>
		public Int32 Offset;

		/// <summary>
		/// Backing text; with no TextNeeded handler it is what Text returns.
		/// </summary>
		private String mText;

		/// <summary>
		/// Gets/Sets the Text. Note that setting the Text property will not fire a TextNeeded event.
		/// </summary>
		public String Text
		{
			get
			{
				// Each read of Text raises TextNeeded, so handlers run on every read and the
				// stored text is only the starting value passed to them.
				if (TextNeeded != null)
				{
					EventArgs<String> args = new EventArgs<String>(mText);
					TextNeeded(this, args);
					// The handler's value is returned but not stored, so the next read starts
					// again from the stored text.
					return args.Value;
				}
				else
				{
					return mText;
				}
			}
			set
			{
				// Stores the value without raising TextNeeded, so a handler may still replace it
				// on read.
				mText = value;
			}
		}

		/// <summary>
		/// <see cref="Font"/> to use when drawing the text.
		/// </summary>
		public Font Font;

		/// <summary>
		/// <see cref="Color"/> to paint the text with.
		/// </summary>
		public Color ForeColor = Color.White;

		/// <summary>
		/// <see cref="Color"/> behind the text.
		/// </summary>
		public Color BackColor = Color.Black;

		/// <summary>
		/// Where to position the text.
		/// </summary>
		public TextPositionConstants Position;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextProperties"/> class with the specified Offset.
		/// </summary>
		/// <param name="offset">The Offset.</param>
		public TextProperties(Int32 offset)
		{
			// Font stays null and Text unset with this constructor; the drawing code must supply a
			// font or skip the text.
			Offset = offset;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TextProperties"/> class with the specified Offset and Position.
		/// </summary>
		/// <param name="offset">The Offset.</param>
		/// <param name="position">The Position.</param>
		public TextProperties(Int32 offset, TextPositionConstants position)
		{
			// Like the offset-only constructor, this leaves Font null.
			Offset = offset;
			Position = position;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TextProperties"/> class with the specified Text and Position with the specified <see cref="Font"/>.
		/// </summary>
		/// <param name="text">The text to use.</param>
		/// <param name="position"><see cref="TextPositionConstants"/> to use.</param>
		/// <param name="font">The specified <see cref="Font"/>.</param>
		public TextProperties(String text, TextPositionConstants position, Font font)
		{
			// Offset stays 0 for every text-based constructor.
			Text = text;
			Position = position;
			// The given Font is kept by reference, not copied, so later changes to that Font or
			// its disposal affect this caption.
			Font = font;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TextProperties"/> class with the specified Text and Position with the default <see cref="Font"/> ("Tahoma", 12, FontStyle.Regular).
		/// </summary>
		/// <param name="text">The text to use.</param>
		public TextProperties(String text)
			: this(text, TextPositionConstants.TopLeft, "Tahoma", 12, FontStyle.Regular)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TextProperties"/> class with the specified Text and Position with the default <see cref="Font"/> ("Tahoma", 12, FontStyle.Regular).
		/// </summary>
		/// <param name="text">The text to use.</param>
		/// <param name="position">The Position.</param>
		public TextProperties(String text, TextPositionConstants position)
			: this(text, position, "Tahoma", 12, FontStyle.Regular)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TextProperties"/> class with the specified Text, Position and Font size.
		/// </summary>
		/// <param name="text">The text to use.</param>
		/// <param name="position"><see cref="TextPositionConstants"/> to use.</param>
		/// <param name="fontEmSize">Font size (in points) of the text. (see, <see cref="Font.Size"/>).</param>
		public TextProperties(String text, TextPositionConstants position, Int32 fontEmSize)
			: this(text, position, "Tahoma", fontEmSize, FontStyle.Regular)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TextProperties"/> class with the specified Text, Position, Font size and Style.
		/// </summary>
		/// <param name="text">The text to use.</param>
		/// <param name="position"><see cref="TextPositionConstants"/> to use.</param>
		/// <param name="fontEmSize">Font size (in points) of the Text. (see, <see cref="Font.Size"/>).</param>
		/// <param name="fontStyle">The specified <see cref="FontStyle"/>.</param>
		public TextProperties(String text, TextPositionConstants position, Int32 fontEmSize, FontStyle fontStyle)
			: this(text, position, "Tahoma", fontEmSize, fontStyle)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TextProperties"/> class with the specified Text, Position, Font Family, Size and Style.
		/// </summary>
		/// <param name="text">The text to use.</param>
		/// <param name="position"><see cref="TextPositionConstants"/> to use.</param>
		/// <param name="fontFamilyName">Name of the Font Family.</param>
		/// <param name="fontEmSize">Font size (in points) of the Text. (see, <see cref="Font.Size"/>).</param>
		/// <param name="fontStyle">The specified <see cref="FontStyle"/>.</param>
		public TextProperties(String text, TextPositionConstants position, String fontFamilyName, Int32 fontEmSize, FontStyle fontStyle)
			: this(text, position, new Font(fontFamilyName, fontEmSize, fontStyle))
		{
		}
	}
	#endregion
}
