/*
 * Text button that chooses one of four color schemes at each paint and hands it, with the text and
 * font, to the shared bordered-text painter. While enabled, the choice follows the mouse-driven
 * draw mode (normal, highlight, pressed); when disabled, the grayed scheme is used. The normal
 * case reads the inherited Schema property.
 */
namespace de.syriRia.Common {
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Schaltfläche mit Textformatierung
	/// </summary>
	public class ToolbarTextButton : ToolbarTextToolBase {
		private ColorSchema mNormalSchema;
		private ColorSchema mHighlightSchema;
		private ColorSchema mPressedSchema;
		private ColorSchema mGrayedSchema;

		/// <summary>
		/// Farbdefinition der normalen Schriftart
		/// </summary>
		public ColorSchema NormalSchema{
			get{return this.mNormalSchema;}
			set{this.mNormalSchema = value;}
		}
		/// <summary>
		/// Farbdefinition der Schritart beim Überfahren der Maus
		/// </summary>
		public ColorSchema HighlightSchema{
			get{return this.mHighlightSchema;}
			set{this.mHighlightSchema = value;}
		}
		/// <summary>
		/// Farbdefinition der Schriftart beim Mousdown
		/// </summary>
		public ColorSchema PressedSchema{
			get{return this.mPressedSchema;}
			set{this.mPressedSchema = value;}
		}

		public ColorSchema GrayedSchema{
			get{return mGrayedSchema;}
			set{mGrayedSchema = value;}
		}

		public ToolbarTextButton(int width, int height) : this(width, height, "") {}

		public ToolbarTextButton(int width, int height, string text) : base(width, height,text) {
			Schema = new ColorSchema(Color.LightSteelBlue, Color.Black, Color.SteelBlue);
			HighlightSchema = new ColorSchema(Color.SteelBlue, Color.Black, Color.SteelBlue);
			PressedSchema = new ColorSchema(Color.DarkGray, Color.WhiteSmoke, Color.SteelBlue);

			// The grayed scheme is derived once here from the normal scheme's four colors, so
			// replacing Schema later does not update it. Each color becomes a gray of the same
			// alpha; LightSteelBlue (176,196,222), for example, turns into gray 193.
			Color[] m = GrayScale(Schema.BackColor, Schema.BackColor2, Schema.ForeColor, Schema.BorderColor);
			GrayedSchema = new ColorSchema(m[0], m[1], m[2], m[3]);
		}
		
		/// <summary>
		/// laut CLR mit eingeschränkten Rechten, daher keinen Zugriff auf den PAINTEVENTARGS...
		/// </summary>
		public override void Draw(Graphics g, Point mousePoint, Keys modifierKey){
			this.DrawWithOffset(g, Point.Empty, mousePoint, modifierKey);
		}

		public override void DrawWithOffset(Graphics g, Point offset, Point mousePoint, Keys modifierKey){
			if (Visible){
				ColorSchema cs = null;
				if (Enabled){
					// ActualDrawMode is set by the base class mouse handlers, so this switch
					// follows hover and press.
					switch(ActualDrawMode){
						case DrawMode.Normal: cs = Schema; break;
						case DrawMode.Highlighted: cs = HighlightSchema; break;
						case DrawMode.Pressed: cs = PressedSchema; break;
					}
				} 
				else {
					cs = this.GrayedSchema;
				}

				Rectangle r = this.DisplayRectangle;
				r.Offset(offset);

				Painter.DrawBorderedText(g, this.Text, base.Font, r, cs);
			}
		}

		protected override void CalculateToolButton() {}
	}
}
