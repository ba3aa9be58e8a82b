/*
 * Image button that either shows one fixed image or steps through an array of bitmaps, one per
 * click. Drawing stretches the current image over the display rectangle, grays it when disabled
 * and tints it for hover and press. With no image, it draws the Text instead. A click on a
 * multi-image button first asks the parent whether the value may change, then advances the state,
 * which wraps around and requests a repaint.
 */
namespace de.syriRia.Common {
	using System.Drawing;
	using System.Windows.Forms;
	using Infragistics.Win;

	/// <summary>
	/// Summary description for ToolbarIconButton.
	/// </summary>
	public class ToolbarIconButton : ToolbarToolBase{
		private Bitmap[] mImages;
		private int mCurrentState = -1;

		public ToolbarIconButton(int width, int height, int initialState, params Bitmap[] images) : base(new Size(width, height)) {
			this.mCurrentState = initialState;
			this.mImages = images;
			// An out-of-range initial state leaves no image set, so drawing falls back to the text
			// until a valid state is chosen.
			if (this.mImages != null && this.mCurrentState >= 0 && this.mCurrentState < this.mImages.Length) {
				base.mImage = this.mImages[mCurrentState];
			}
		}

		public ToolbarIconButton(int width, int height, Image img) : base(new Size(width, height)) {
			base.mImage = img;
		}


		public override void Draw(Graphics g, Point mousePoint, Keys modifierKey) {
			this.DrawWithOffset(g, Point.Empty, mousePoint, modifierKey);
		}

		public override void DrawWithOffset(Graphics g, Point offset, Point mousePoint, Keys modifierKey){
			if (Visible){
				Color schema = Color.Empty;
				if (this.ActualDrawMode == DrawMode.Highlighted){
					schema = Infragistics.Win.Office2007ColorTable.Colors.HighlightPopupMenuItem;
				}
				else if (this.ActualDrawMode == DrawMode.Pressed) {
					schema = Infragistics.Win.Office2007ColorTable.Colors.PressedGradientLight;
				}

				Rectangle displayRectangle = this.DisplayRectangle;
				displayRectangle.Offset(offset);

				if (base.mImage != null) {
					int xOffset = 0; 
					int yOffset = 0; 

					// gal. das Bild auf die Buttongröße skalieren
					int xNewWidth  = displayRectangle.Width;
					int yNewHeight = displayRectangle.Height;
					
					// falls Button disabled, die Graustufen-Methode aufrufen (iO)
					if (Enabled){
						g.DrawImage(base.mImage, displayRectangle.X + xOffset, displayRectangle.Y + yOffset, xNewWidth, yNewHeight);
					}
					else{
						g.DrawImage(GrayScale(base.mImage as Bitmap), displayRectangle.X + xOffset, displayRectangle.Y + yOffset, xNewWidth, yNewHeight);
					}
				}
				else {
					using (Font textFont = new Font("Tahoma", 12, FontStyle.Regular)) {
						g.DrawString(this.Text, textFont, Brushes.White, displayRectangle);
					}
				}

				// The tint is a semi-transparent fill (alpha 100 of 255) laid over the drawn
				// content. It is applied only while enabled and in highlighted or pressed mode,
				// because the normal mode leaves the color empty.
				if (Enabled && !schema.IsEmpty){
					using (SolidBrush tintBrush = new SolidBrush(Color.FromArgb(100, schema))) {
						g.FillRectangle(tintBrush, displayRectangle);
					}
				}
			}
		}


		protected override void OnClicked(ToolbarToolEventArgs e) {
			// Only multi-image buttons change state; the single-image constructor leaves the array
			// null, so such a click only reaches the base handler.
			if (this.mImages != null) {
				ValueChangingEventArgs args = new ValueChangingEventArgs(base.Key);
				base.OnValueChanging(args);

				if (!args.Cancel) {
					this.CurrentState = mCurrentState + 1;
				
					base.OnValueChanged(new ValueChangedEventArgs(base.Key));
				}
			}

			// kann auch ohne Animation geclickt werden
			base.OnClicked(e);
		}

		public int CurrentState {
			get { return mCurrentState; }
			set {
				if (this.mCurrentState != value) {
					this.mCurrentState = value;
					// Wraparound example: with three images, advancing from state 2 sets 3, which
					// becomes 0. A negative value is stored but leaves the previous image showing.
					if (this.mCurrentState >= mImages.Length) {
						this.mCurrentState = 0;
					}
					if (this.mCurrentState >= 0 && mCurrentState < mImages.Length) {
						base.mImage = this.mImages[mCurrentState];
					}
					base.OnInvalidate(new ToolInvalidateEventArgs(base.Key, DisplayRectangle));
				}
			}
		}


		protected override void CalculateToolButton() {}
	}
}
