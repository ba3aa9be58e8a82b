/*
 * Draws a round push or toggle button. With no images set it paints a vector ring with a gradient
 * fill; otherwise it shows UpImage or DownImage as the stretched BackgroundImage. Mouse handlers
 * update the down state, which captures the mouse and swaps the background through
 * SetBackgroundImage, then call Invalidate so OnPaint redraws from the current cursor position.
 * With IsStateButton set, each mouse release flips IsPressed, which keeps the down image, draws an
 * orange ring and raises StateChanged. A balloon tooltip appears on demand through ShowToolTip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using de.syriRia.Diagnostics;


namespace de.syriRia.Common.Controls
{
    /// <summary>
    /// Double-clicking the control in the designer creates a Click handler.
    /// </summary>
    [System.ComponentModel.DefaultEvent("Click")]
    public class ctlRoundedButton : System.Windows.Forms.UserControl
    {
        public System.Windows.Forms.ToolTip toolTip1;
      

        public ctlRoundedButton()
        {
            // Double buffering avoids flicker, since every mouse move invalidates the control.
            DoubleBuffered = true;
            InitializeComponent();
            // Stretch makes the up or down image fill the whole control whatever its size.
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary>
        /// Shown as BackgroundImage while pressed and hovered or while IsPressed; setting it
        /// refreshes the background at once.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Bitmap DownImage
        {
            get
            {
                return mDownImage;
            }
            set
            {
                mDownImage = value;
                SetBackgroundImage();
            }
        }

        /// <summary>
        /// Shown in the normal state; while it is set, OnPaint skips the vector drawing.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Bitmap UpImage
        {
            get
            {
                return mUpImage;
            }
            set
            {
                mUpImage = value;
                SetBackgroundImage();
            }
        }

        /// <summary>
        /// Draws an extra ring over the image in ShowCircleColor and ShowCircleWidth. It applies
        /// only in image mode and not while a pressed state button shows its own ring. Setting it
        /// does not invalidate, so the change appears at the next repaint.
        /// </summary>
        public bool ShowCircle
        {
            get
            {
                return mShowCircle;
            }
            set
            {
                mShowCircle = value;
            }
        }

        private int mShowCircleWidth= 2;
        public int ShowCircleWidth
        {
            get
            {
                return mShowCircleWidth;
            }
            set
            {
                mShowCircleWidth = value;
            }
        }

		/// <summary>
		/// Defaults to the same orange as the fixed ring for a pressed state button, which does not
		/// read this property.
		/// </summary>
		private Color mShowCircleColor = Color.FromArgb(245, 118, 36);
		public Color ShowCircleColor
        {
            get
            {
                return mShowCircleColor;
            }
            set
            {
                mShowCircleColor = value;
            }
        }

		//----------------------------------------------------------------------

		protected override void OnPaint(PaintEventArgs e)
		{
			// Any drawing error is logged, and painting still continues with base.OnPaint.
			try
			{
				// The vector look is used only when neither a background image nor UpImage is set.
				if (BackgroundImage == null && mUpImage == null)
				{
					e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

					Rectangle r = DisplayRectangle;
					// A 2-pixel inset keeps the 2-pixel pen inside the control bounds.
					r.Inflate(-2, -2);

					if (IsMouseOver == false)
					{
						using (Pen pen = new Pen(Color.DarkGray, 2))
							e.Graphics.DrawEllipse(pen, r);
					}

					else
					{
						// The hover ring is drawn one pixel further in, then the rectangle is
						// restored for the fill steps below.
						r.Inflate(-1, -1);
						e.Graphics.DrawEllipse(SystemPens.MenuHighlight, r);
						r.Inflate(1, 1);
					}


					// The pressed look turns the gradient to 270 degrees, swapping light and dark
					// compared with the 90-degree idle fill.
					if (IsMouseDown && IsMouseOver)
					{
						using (Pen pen = new Pen(Color.WhiteSmoke, 2))
						{
							e.Graphics.DrawEllipse(pen, r);
						}

						r.Inflate(-1, -1);
						using (LinearGradientBrush brush = new LinearGradientBrush(r, Color.Snow, Color.DarkGray, 270, true))
						{
							e.Graphics.FillEllipse(brush, r);
						}
					}
					else
					{
						r.Inflate(-1, -1);
						using (LinearGradientBrush brush = new LinearGradientBrush(r, Color.Snow, Color.DarkGray, 90, true))
						{
							e.Graphics.FillEllipse(brush, r);
						}
					}
				}
				else
				{
					// In image mode, the stretched BackgroundImage is painted during background
					// painting. Only when it is null but UpImage exists is UpImage drawn here,
					// shifted one pixel down and right.
					if (BackgroundImage == null)
					{
						e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

						Rectangle r = DisplayRectangle;
						r.Inflate(-1, -1);
						r.Offset(1, 1);
						e.Graphics.DrawImage(mUpImage, r.Left, r.Top, r.Width, r.Height);
					}

					// A pressed state button gets a fixed orange 2-pixel ring, taking priority
					// over ShowCircle.
					if (IsStateButton && IsPressed)
					{
						using (Pen pen = new Pen(Color.FromArgb(245, 118, 36), 2))
						{
							e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

							Rectangle r = DisplayRectangle;
							r.Inflate(-2, -2);
							r.Offset(-1, -1);
							e.Graphics.DrawEllipse(pen, r);
						}
					}
					else if (mShowCircle)
					{
						using (Pen pen = new Pen(mShowCircleColor, mShowCircleWidth))
						{
							e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

							Rectangle r = DisplayRectangle;
							// Insetting by half the pen width plus one keeps the ring inside the
							// bounds. With integer division, width 4 insets 3 pixels per side and
							// width 3 insets 2, before the one-pixel shift up and left.
							r.Inflate(-mShowCircleWidth / 2 - 1, -mShowCircleWidth / 2 - 1);
							r.Offset(-1, -1);
							e.Graphics.DrawEllipse(pen, r);
						}
					}
				}
			}
            catch (Exception exception)
            {
                Verboser.WriteLineError(exception);
            }
			// Runs after the custom drawing, so Paint event handlers draw on top of it.
			base.OnPaint(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Setting IsMouseDown also captures the mouse, so the release arrives here even if the
			// cursor has left the control.
			IsMouseDown = true;
			Invalidate();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// The toggle happens on every release, wherever the cursor is, and before IsMouseDown
			// is cleared. Both setters refresh the background, so the final image matches the new
			// IsPressed.
			if (IsStateButton)
				IsPressed = ! IsPressed;

			IsMouseDown = false;
			Invalidate();

			base.OnMouseUp(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			// While the button is held, moving out of or back into the control swaps between the
			// down and up images.
			if (IsMouseDown)
				SetBackgroundImage();
			Invalidate();
			base.OnMouseMove(e);
		}

		protected override void OnMouseCaptureChanged(EventArgs e)
		{
			Invalidate();
			base.OnMouseCaptureChanged(e);
		}
		
		protected override void OnMouseLeave(EventArgs e)
		{
			Invalidate();
			base.OnMouseLeave(e);
		}

		//----------------------------------------------------------------------

		bool mMouseDown;

		bool IsMouseDown
		{
			get
			{
				return mMouseDown;
			}
			set
			{
				// Capture follows the down state, so clearing it on mouse-up also releases the
				// mouse.
				Capture = value;
				mMouseDown = value;
				SetBackgroundImage();
			}
		}

		private Bitmap mDownImage;
		private Bitmap mUpImage;

		private void SetBackgroundImage()
		{
			// && binds tighter than ||, so the down image shows when pressed and hovered, or
			// whenever IsPressed is set. Otherwise the up image is restored if one exists; with no
			// UpImage the current BackgroundImage is kept.
			if (IsMouseDown && IsMouseOver || IsPressed)
				BackgroundImage = mDownImage;
			else if (mUpImage != null)
				BackgroundImage = mUpImage;
		}

		bool IsMouseOver
		{
			get
			{
				// Reads the live cursor position rather than event coordinates, so it works from
				// any handler.
				Point pt = PointToClient(Cursor.Position);
				return DisplayRectangle.Contains(pt);
			}
		}

		bool mIsStateButton;
		public bool IsStateButton
		{
			get { return mIsStateButton; }
			set { mIsStateButton = value; }
		}

		bool mIsPressed;
		public bool IsPressed
		{
			get
			{
				return mIsPressed;
			}
			set
			{
				// True when the requested value differs from the stored one. StateChanged follows
				// this comparison, even when the line below keeps the stored value false.
				bool oldState = !(mIsPressed == value);

				// A button without IsStateButton can never be pressed.
				mIsPressed = value && IsStateButton;

				SetBackgroundImage();

				if (oldState)
					OnStateChanged(new EventArgs());
			}
		}

		public event System.EventHandler StateChanged;
		protected virtual void OnStateChanged(EventArgs e)
		{
			if (StateChanged != null)
				StateChanged(this, e);
		}

		string mOptionGroup;
		public string OptionGroup
		{
			get { return mOptionGroup; }
			set { mOptionGroup = value; }
		}

        private bool mShowCircle;


        [System.ComponentModel.Localizable(true)]
        private string mToolTipText = "";
        public string ToolTipText
        {
            get
            {
                return mToolTipText;
            }
            set
            {
                mToolTipText = value;
            }
        }

        [System.ComponentModel.Localizable(true)]
        public string ToolTipTitle
        {
            get
            {
                // The title is stored on the tooltip itself, not in a field of this class.
                return this.toolTip1.ToolTipTitle;
            }
            set
            {
                this.toolTip1.ToolTipTitle = value;
            }
        }

        public void ShowToolTip()
        {
            // Centres the balloon on the control, using Left and Top as coordinates within
            // ParentForm, and hides it after 5000 milliseconds.
            this.toolTip1.Show(this.mToolTipText, this.ParentForm, this.Left + this.ClientRectangle.Width / 2, this.Top + this.ClientRectangle.Height / 2, 5000);
        }




		#region Component Designer generated code
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Bereinigen der verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The components container owns toolTip1, so disposing it also disposes the
				// tooltip.
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlRoundedButton));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // ctlRoundedButton
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "ctlRoundedButton";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }
		#endregion
	}
}
