/*
 * Shared base for toolbar tools. It tracks the tool's rectangle, visibility, enabled flag and a
 * draw mode (normal, highlighted, pressed) driven by MouseDown, MouseMove and MouseUp, and
 * forwards invalidate, value and click events to the parent collection. A press inside the tool
 * with the configured button sets Pressed; releasing inside while pressed raises a click. The key
 * is assigned through the interface and cannot be replaced while a non-empty one is held.
 * Subclasses draw themselves and can reuse the two gray-scale helpers.
 */
namespace de.syriRia.Common {
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Windows.Forms;

	/// <summary>
	/// the base implementation for tools, such as buttons, text box etc.
	/// </summary>
	public abstract class ToolbarToolBase : IToolbarTool {
		private string mText = "";
		private string mKey = "";
		private Rectangle mDisplayRectangle;
		/// <summary>
		/// Das Bild der Schaltfläche
		/// </summary>
		protected Image mImage;

		protected bool mVisible = true;
		/// <summary>
		/// Only this button starts a press; MouseDown ignores other buttons.
		/// </summary>
		private MouseButtons mPressedButton = MouseButtons.Left;

		private Point mMousePosition = Point.Empty;

		/// <summary>
		/// Is the mouse down?
		/// </summary>
		protected bool mMouseDown;

		private DrawMode mActualDrawMode;
		private bool mEnabled = true;
		/// <summary>
		/// The actual mouse mButton state
		/// </summary>
		protected MouseButtons mMouseButtonState;
		private StringAlignment mAlignement;

		private IToolbarToolCollection mParent;

		/// <summary>
		/// SetSize calls the abstract CalculateToolButton from here, so an override runs before the
		/// derived constructor body and must not depend on anything that body sets.
		/// </summary>
		public ToolbarToolBase(Size size){
			this.SetSize(size);
		}

		protected void SetSize(Size size) {
			this.DisplayRectangle = new Rectangle(Point.Empty, size);
		}

		public abstract void Draw(Graphics g, Point mousePoint, Keys modifierKey);
		public abstract void DrawWithOffset(Graphics g, Point offset, Point mousePoint, Keys modifierKey);

		/// <summary>
		/// damit das Bild im Button gegebenfalls zentriert wird
		/// </summary>
		protected abstract void CalculateToolButton();

		public Image Image{
			get{return this.mImage;}
			set{this.mImage = value;}
		}

		protected Point CurrentMousePosition {
			get {return this.mMousePosition;}
		}

		public MouseButtons PressedButton{
			get{return this.mPressedButton;}
			set{this.mPressedButton = value;}
		}

		protected DrawMode ActualDrawMode {
			get{return this.mActualDrawMode;}
		}

		private void SetDrawMode(DrawMode mode){
			// A repaint is requested only on an actual mode change, so repeated mouse moves in the
			// same mode cause no extra invalidations.
			if (mActualDrawMode != mode){
				this.mActualDrawMode = mode;
				//invalidate this area
				OnInvalidate(new ToolInvalidateEventArgs(this.Key, this.DisplayRectangle));
			}
		}

		/// <summary>
		/// Faded das Bild langsam aus
		/// </summary>
		/// <param name="wert"></param>
		/// <param name="fadeOutValue"></param>
		/// <param name="fadeInValue"></param>
		public virtual void Fade(int wert, int fadeOutValue, int fadeInValue) {}

		public bool IsPressed {
			// True only between a MouseDown with the configured button and the next MouseUp, which
			// resets the state to None.
			get {return (this.mMouseButtonState == mPressedButton);}
		}

		public virtual bool HitTest(Point mousePoint) {
			return this.DisplayRectangle.Contains(mousePoint);
		}

		public bool HitTest(int x, int y) {
			return this.HitTest(new Point(x,y));
		}

		public virtual void MouseUp(MouseEventArgs e) {
			if (this.Enabled) {
				// The click fires only if the release is inside the rectangle after a press that
				// began there. The press state and draw mode are reset in either case.
				if (this.HitTest(e.Location) && this.IsPressed && this.Visible) {
					this.OnClicked(new ToolbarToolEventArgs(this.mKey));
				}
				this.mMouseButtonState = MouseButtons.None;
				this.SetDrawMode(DrawMode.Normal);
			}
		}		

		public virtual void MouseDown(MouseEventArgs e) {
			if (this.Enabled) {
				if (e.Button == mPressedButton && this.HitTest(e.Location)) {
					this.mMouseButtonState = e.Button;
					this.SetDrawMode(DrawMode.Pressed);
				}
			}
		}

		public virtual void MouseMove(MouseEventArgs e) {
			if (this.Enabled) {
				if (HitTest(e.Location)) {
					this.mMousePosition = e.Location;
					// Holding the button after a press inside keeps Pressed; otherwise hovering
					// shows Highlighted. Leaving the rectangle returns to Normal but keeps the
					// press, so coming back with the button held shows Pressed again.
					if (e.Button == mPressedButton && this.IsPressed){
						this.SetDrawMode(DrawMode.Pressed);
					} else {
						this.SetDrawMode(DrawMode.Highlighted);
					}
				} else {
					this.mMousePosition = Point.Empty;
					this.SetDrawMode(DrawMode.Normal);
				}
			}
		}

		public string Text{
			get{return this.mText;}
			set{this.mText = value;}
		}

		/// <summary>
		/// Events go only to an attached parent; without one they are dropped.
		/// </summary>
		protected virtual void OnInvalidate(ToolInvalidateEventArgs e) {
			if (this.mParent != null) {
				this.mParent.OnInvalidate(e);
			}
		}

		protected virtual void OnValueChanging(ValueChangingEventArgs e) {
			if (this.mParent != null) {
				this.mParent.OnValueChanging(e);
			}
		}

		protected virtual void OnValueChanged(ValueChangedEventArgs e) {
			if (this.mParent != null) {
				this.mParent.OnValueChanged(e);
			}
		}

		protected virtual void OnClicked(ToolbarToolEventArgs e) {
			if (this.mParent != null) {
				this.mParent.OnClicked(e);
			}
		}

		public bool Visible {
			get{return this.mVisible;}
			set{
				if (this.mVisible != value) {
					this.mVisible = value;
					this.OnInvalidate(new ToolInvalidateEventArgs(this.Key, this.DisplayRectangle));
				}
			}
		}

		public virtual bool Enabled {
			get{
				return this.mEnabled;
			}
			set{
				// Changing visibility or enablement invalidates the tool's rectangle so it gets
				// repainted. While disabled, the tool ignores all three mouse handlers.
				if (this.mEnabled != value) {
					this.mEnabled = value;
					this.OnInvalidate(new ToolInvalidateEventArgs(this.Key, this.DisplayRectangle));
				}
			}
		}

		public virtual StringAlignment Alignement{
			get{
				return this.mAlignement;
			}
			set{
				this.mAlignement = value;
			}
		}

		private void SetRectangle(Rectangle rect){
			this.mDisplayRectangle = rect;
			this.CalculateToolButton();
		}
		
		public void Update() {
			OnInvalidate(new ToolInvalidateEventArgs(this.Key, this.DisplayRectangle));
		}

		/// <summary>
		/// Mach aus den angegebenen Farben Graustufenfarben. <paramref name="colors"/> brauchen dann auch dieselbe Sequenz
		/// </summary>
		/// <param name="colors"></param>
		/// <returns></returns>
		protected Color[] GrayScale(params Color[] colors){
			// Each gray is (77*R + 151*G + 28*B + 128) >> 8. The weights sum to 256, so the shift
			// divides and the +128 rounds. Alpha is kept, and Color.Empty entries stay empty so
			// positions match the input. For example, SteelBlue (70,130,180) gives 30188 >> 8 =
			// 117.
			Color[] result = new Color[colors.Length];

			byte max = 0;
			for (int i = 0; i < colors.Length; i++){
				Color c = colors[i];

				if (c != Color.Empty){
					byte gray = (byte)((77 * c.R + 151 * c.G + 28 * c.B + 128) >> 8);
					max = System.Math.Max(max, gray);
				}
			}

			double delta = 255.0 / max;
			for (int i = 0; i < colors.Length; i++){
				Color c = colors[i];
				if (c != Color.Empty){
					byte gray = (byte)((77 * c.R + 151 * c.G + 28 * c.B + 128) >> 8);
					result[i] = Color.FromArgb(c.A, gray, gray, gray);
				} else {
					result[i] = Color.Empty;
				}
			}

			return result;
		}

		/// <summary>
		/// Erzeugt eine Graustufenversion des Bitmaps
		/// </summary>
		/// <param name="bmp"></param>
		/// <returns>Graustufenversion des Bitmaps</returns>
		protected Bitmap GrayScale(Bitmap bmp){
			BitmapData pSrc = null;
			Bitmap grayScale = null;
			BitmapData pDst = null;

			try{
				// Works in two passes over a 32bpp ARGB lock of the source. The first pass finds
				// the largest weighted value. The second rescales every pixel so that value maps
				// to 255, writes the result into three bytes of each output pixel and copies the
				// fourth byte unchanged.
				byte grayScale1 = 0;
				// lock the entire image for reading
				pSrc = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height),ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

				// The source is read and the copy is created as 32bpp ARGB; reading x*4 per pixel
				// assumes this 4-byte-per-pixel format.
				grayScale = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format32bppArgb);

				pDst = grayScale.LockBits(new Rectangle(0, 0, grayScale.Width, grayScale.Height), ImageLockMode.WriteOnly, grayScale.PixelFormat);

				for(int y=0; y < bmp.Height; y++){
					for(int x = 0; x < bmp.Width; x++){
						//offset for reading and writing
						int offset = y * pSrc.Stride + x*4;

						byte b = System.Runtime.InteropServices.Marshal.ReadByte(pSrc.Scan0, offset + 3);
						byte r = System.Runtime.InteropServices.Marshal.ReadByte(pSrc.Scan0, offset + 2);
						byte g = System.Runtime.InteropServices.Marshal.ReadByte(pSrc.Scan0, offset + 1);
						byte a = System.Runtime.InteropServices.Marshal.ReadByte(pSrc.Scan0, offset);
						
						// The bytes at offsets 0, 1 and 2 are weighted 28, 151 and 77, with +128
						// for rounding before the shift by 8. The byte at offset 3 does not enter
						// the value.
						byte gray = (byte)((77 * r + 151 * g + 28 * a + 128) >> 8);
						// store the maximum
						grayScale1 = System.Math.Max(grayScale1,gray);
					}
				}

				// Stretch factor: if the largest value is 128, delta is about 1.99, so 128 becomes
				// 255 and 64 becomes 127.
				double delta = 255.0/grayScale1;
				for(int y=0;y<bmp.Height;y++){
					for(int x=0;x<bmp.Width;x++){
						// The source stride is used for both bitmaps because they share size and
						// pixel format.
						int offset = y * pSrc.Stride + x*4;
						byte b = System.Runtime.InteropServices.Marshal.ReadByte(pSrc.Scan0, offset + 3);
						byte r = System.Runtime.InteropServices.Marshal.ReadByte(pSrc.Scan0, offset + 2);
						byte g = System.Runtime.InteropServices.Marshal.ReadByte(pSrc.Scan0, offset + 1);
						byte a = System.Runtime.InteropServices.Marshal.ReadByte(pSrc.Scan0, offset);

						byte gray = (byte)(((77 * r + 151 * g + 28 * a + 128) >> 8)*delta);

						System.Runtime.InteropServices.Marshal.WriteByte(pDst.Scan0, offset + 3, b);
						System.Runtime.InteropServices.Marshal.WriteByte(pDst.Scan0, offset + 2, gray);
						System.Runtime.InteropServices.Marshal.WriteByte(pDst.Scan0, offset + 1, gray);
						System.Runtime.InteropServices.Marshal.WriteByte(pDst.Scan0, offset, gray);
					}
				}
			}
			finally{
				// release the lock
				bmp.UnlockBits(pSrc);
				grayScale.UnlockBits(pDst);
			}

			return grayScale;
		}
	  
		#region IToolbarTool Members

		IToolbarToolCollection IToolbarTool.Parent {
			get {return this.mParent;}
			set {
				// Attaching to a different parent clears the key, so the new collection can assign
				// a fresh one through the interface setter.
				if (this.mParent != value) {
					this.mParent = value;
					this.mKey = null;
				}
			}
		}

		protected Rectangle DisplayRectangle {
			get {return this.mDisplayRectangle;}
			set {this.SetRectangle(value);}
		}

		Rectangle IToolbarTool.DisplayRectangle {
			get {
				return this.DisplayRectangle;
			}
			set {
				this.DisplayRectangle = value;
			}
		}

		public string Key {
			get {return this.mKey;}
		}

		string IToolbarTool.Key {
			get {
				return this.mKey;
			}
			set {
				// Setting throws InvalidOperationException while a non-empty key is held. A new
				// tool starts with an empty key, so the first assignment succeeds.
				if(!string.IsNullOrEmpty(mKey)){
					throw new InvalidOperationException();
				}
				this.mKey = value;
			}
		}

		#endregion
	}
}
