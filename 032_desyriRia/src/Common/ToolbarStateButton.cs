/*
 * Button that cycles through a fixed set of state pictures, indices 0 to MaxState, one step per
 * click. The pictures come from icons, from bitmaps, or from text that Setup renders onto a
 * background. Drawing shows the picture for CurrentState, grayed when disabled. Clicking advances
 * the state, wraps to 0 past the last picture, then passes the click on to the parent.
 */
namespace de.syriRia.Common {
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Imaging;

	/// <summary>
	/// Schaltfläche, die bei jedem Klick zum nächsten Zustandsbild wechselt.
	/// </summary>
	public class ToolbarStateButton : ToolbarToolBase{
		private int mCurrentState;
		private int mMaxState;

		private Bitmap[] mIcons;

		public int MaxState{
			get{return mMaxState;}
			protected set{mMaxState = value;}
		}

		public virtual int CurrentState{
			get{return mCurrentState;}
			protected set{mCurrentState = value;}
		}

		public void SetState(int state){
			// Values above MaxState wrap to 0; for example, with MaxState 2, SetState(5) gives 0.
			// Values below zero are stored as given.
			this.CurrentState = (state > this.mMaxState) ? 0 : state;
		}


		public ToolbarStateButton(int width, int height, int initialState, params Icon[] stateIcons) : base(new Size(width, height)) {
			this.CurrentState = initialState;
			mIcons = new Bitmap[stateIcons.Length];
			
			for (int i = 0; i < stateIcons.Length; i++){
				mIcons[i] = stateIcons[i].ToBitmap();
			}

			this.MaxState = stateIcons.Length - 1;
		}

		public ToolbarStateButton(int width, int height, int initialState, params Bitmap[] stateIcons) : base(new Size(width, height)) {
			this.CurrentState = initialState;
			mIcons = stateIcons;
			this.MaxState = stateIcons.Length - 1;
		}

		public ToolbarStateButton(Bitmap backGround, int initialState, params string[] stateText) : base(new Size(backGround.Width, backGround.Height)) {
			Setup(backGround, initialState, stateText);
		}

		/// <summary>
		/// Rebuilds every state picture and resizes the tool to the background, so it can also
		/// re-skin an existing button. Each picture is a copy of the background with its text
		/// centered in bold white Tahoma 8.
		/// </summary>
		public void Setup(Bitmap backGround, int initialState, params string[] stateText){
			Font font = new Font("Tahoma", 8, FontStyle.Bold);

			this.SetSize(backGround.Size);

			int w = backGround.Width;
			int h = backGround.Height;
			Rectangle r = new Rectangle(0,0,w,h);

			this.CurrentState = initialState;
			mIcons = new Bitmap[stateText.Length];
			for (int i = 0; i < stateText.Length; i++){
				Bitmap bmp = new Bitmap(w, h);
				using (Graphics g = Graphics.FromImage(bmp)){
					g.DrawImage(backGround, r);
					using(StringFormat sf = new StringFormat(StringFormat.GenericTypographic)){
						sf.Alignment = StringAlignment.Center;
						sf.LineAlignment = StringAlignment.Center;
						g.DrawString(stateText[i], font, Brushes.White, r, sf);
					}
				}
				mIcons[i] = bmp;
			}

			this.MaxState = stateText.Length - 1;
		}

		public override void Draw(Graphics g, Point mousePoint, Keys modifierKey) {
			this.DrawWithOffset(g, Point.Empty, mousePoint, modifierKey);
		}

		public override void DrawWithOffset(Graphics g, Point offset, Point mousePoint, Keys modifierKey){
			if (mVisible){
				Rectangle r = this.DisplayRectangle;
				r.Offset(offset);

				if (this.Enabled){
					g.DrawImage(mIcons[this.CurrentState], r);
				}
				else {
					// While disabled, the gray copy is recomputed on every paint.
					Bitmap img = GrayScale(mIcons[CurrentState]);
					g.DrawImage(img, r);
				}
			}
		}

		protected override void OnClicked(ToolbarToolEventArgs e) {
		
			// der State kommt ans nächste
			this.CurrentState = this.CurrentState + 1;
			// With three pictures MaxState is 2, so a click in state 2 moves to 3 and is then
			// reset to 0.
			if (this.CurrentState > this.MaxState) this.CurrentState = 0;


			base.OnClicked (e);
		}
		
		protected override void CalculateToolButton() {}
	}
}
