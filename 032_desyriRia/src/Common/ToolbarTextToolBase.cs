//-----------------------------------------------------------------------------
// ToolbarTextBase.cs
//
// ---------------------------------------------------------------- 17.01.2007
// base of text buttons and fields (ToolbarTextButton, ToolbarLabel)
//-----------------------------------------------------------------------------
namespace de.syriRia.Common {
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// abstract base class for labels, text buttons
	/// </summary>
	public abstract class ToolbarTextToolBase : ToolbarToolBase{
		/// <summary>
		/// This schema is used by subclasses that do not set their own, such as ToolbarLabel.
		/// </summary>
		private ColorSchema mSchema = new ColorSchema(Color.WhiteSmoke, Color.DarkSlateGray, Color.DarkSlateGray);
		private StringAlignment mTextAlignement = StringAlignment.Center;
		private StringAlignment mLineAlignement = StringAlignment.Center;


		public ColorSchema Schema{
			get{return this.mSchema;}
			set{this.mSchema = value;}
		}
		
		/// <summary>
		/// Get/set the text alignment
		/// </summary>
		public StringAlignment TextAlignement{
			get{return this.mTextAlignement;}
			set{this.mTextAlignement = value;}
		}
		/// <summary>
		/// Get/set the line alignment
		/// </summary>
		public StringAlignment LineAlignement{
			get{return this.mLineAlignement;}
			set{this.mLineAlignement = value;}
		}

		private Font mFont;
		/// <summary>
		/// Get/set the font
		/// </summary>
		public Font Font{
			get{
				if (this.mFont == null){
					// The default font is created lazily on first read, so Bold and Italic always
					// have a font to start from.
					this.mFont = new Font("Tahoma", 8);
				}
				return mFont;
			}
			set{this.mFont = value;}
		}

		private Color mForeColor;
		/// <summary>
		/// Get/Set the fore color
		/// </summary>
		public Color ForeColor{
			get{return this.mForeColor;}
			set{this.mForeColor = value;}
		}

		private string mText;
		/// <summary>
		/// Get/Set the text
		/// </summary>
		public string Text{
			get{return this.mText;}
			set{this.mText = value;}
		}

		public bool Bold {
			get{return Font.Bold;}
			set{
				if (this.Font.Bold != value) {
					// The font must be read through Font first so that mFont is not null here; the
					// getter call in the condition does that.
					var oldFont = mFont;
					if (oldFont.Bold) {
						mFont = new Font(oldFont, oldFont.Style & (~FontStyle.Bold));
					} else {
						mFont = new Font(oldFont, oldFont.Style | FontStyle.Bold);
					}
					// The replaced font is disposed, so a Font object assigned through the setter
					// must not be used by the caller after Bold or Italic changes.
					oldFont.Dispose();
				}
			}
		}

		public bool Italic{
			get{return Font.Italic;}
			set{
				if (this.Font.Italic != value){
					var oldFont = mFont;
					if (oldFont.Italic) {
						mFont = new Font(oldFont, oldFont.Style & (~FontStyle.Italic));
					} else {
						mFont = new Font(oldFont, oldFont.Style | FontStyle.Italic);
					}
					oldFont.Dispose();
				}
			}
		}


		protected ToolbarTextToolBase(int width, int height) : base(new Size(width, height)){}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="width"></param>
		/// <param name="height"></param>
		protected ToolbarTextToolBase(int width, int height, string text) : base(new Size(width, height)) { 
			this.Text = text;
		}
	}
}
