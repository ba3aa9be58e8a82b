/*
 * A form that moves itself during a caption drag and snaps to other registered windows. WndProc
 * starts a move on a left click in the caption, captures the mouse and suppresses the default
 * drag. Each mouse move then computes a new position, and edges within 20 pixels of a reference
 * window's edges snap flush. Escape restores the starting bounds and mouse-up ends the move. While
 * moving, it subscribes to each reference window's Move and resize events and records which
 * windows it touches edge to edge, so a stuck window resizing from its top or left edge shifts
 * this one by the same amount.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;

namespace de.syriRia.Common.Controls
{	
	/// <summary>
	/// Form that support Windock dragging
	/// <example>
	/// <code>
	///	using System;
	///	using System.Drawing;
	/// using System.Collections;
	///	using System.ComponentModel;
	///	using System.Windows.Forms;
	///	using de.syriRia.Common.Controls;
	///	 
	/// namespace WindowDockingSample
	/// {
	/// 	public class Form1 : System.Windows.Forms.Form
	/// 	{
	/// 		public Form1()
	/// 		{
	/// 			//
	/// 			// Required for Windows Form Designer support
	/// 			//
	/// 			InitializeComponent();
	/// 		}
	/// 
	/// 		/// <summary>
	/// 		/// Clean up any resources being used.
	/// 		/// </summary>
	/// 		protected override void Dispose( bool disposing )
	/// 		{
	/// 			if( disposing )
	/// 			{
	/// 				if (components != null) 
	/// 				{
	/// 					components.Dispose();
	/// 				}
	/// 			}
	/// 			base.Dispose( disposing );
	/// 		}
	/// 	
	/// 		private void btnCreate_Click(object sender, System.EventArgs e)
	/// 		{
	/// 			Form2 form = new Form2();
	/// 			form.Show();
	/// 		}
	/// 	}
	/// }
	/// 
	///	namespace WindowDockingSample
	///	{
	///		public class Form2 : StickyWindow
	///		{
	///			public Form2()
	///			{
	///				//
	///				// Required for Windows Form Designer support
	///				//
	///				InitializeComponent();
	///			}
	///      }
	///  }
	///	</code>
	/// </example>
	/// </summary>
	public class StickyWindow : System.Windows.Forms.Form
	{
		private enum ActionState
		{
			None,
			Moving
		}

        private const int WM_KEYDOWN = 0x0100;

        /// <summary>
        /// Bounds being built for the current drag step.
        /// </summary>
        private Rectangle mRect = Rectangle.Empty;
        /// <summary>
        /// Bounds at drag start; Escape restores them.
        /// </summary>
        private Rectangle mOrgRect = Rectangle.Empty;
        /// <summary>
        /// After HandleNCLButtonDown, holds the grab point relative to the form's top-left corner;
        /// ProcessMoving subtracts it so the form stays in the same place under the cursor.
        /// </summary>
        private Point mOffset = Point.Empty;

        private Point mFormOffset = Point.Empty;  // Offset of the sticking distance when the window is being moved.
        /// <summary>
        /// Static and shared by every StickyWindow, so each instance snaps to all registered forms,
        /// which stay referenced until unregistered.
        /// </summary>
        private static List<Form> mReferenceWindows = new List<Form>();

        /// <summary>
        /// Last seen bounds of a reference window being resized, used by frm_Move to compute how
        /// far it moved; it is Empty outside a resize.
        /// </summary>
        private Rectangle mStickedFormMovingRect = Rectangle.Empty;

		private ActionState mActionState = ActionState.None;
        // The distance in pixels from the margin where the window will stick.
        private Dictionary<Form, bool> mStickedList = new Dictionary<Form, bool>();
        private const int mStickyOffset = 20;

        private System.ComponentModel.IContainer components;

		public StickyWindow()
		{
			InitializeComponent();
		}

		#region Events

		[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
		protected override void WndProc(ref Message m)
		{
			switch(m.Msg)
			{
                case Window.WM_NCLBUTTONDOWN:
					Activate();
					// The non-client button-down message packs screen coordinates into LParam,
					// split here with LoWord and HiWord.
					mOffset = new Point(Utility.LoWord((int)m.LParam), Utility.HiWord((int)m.LParam));
					if(HandleNCLButtonDown((int)m.WParam, mOffset))
					{
						// Returning before base.WndProc with Result 1 keeps Windows from running
						// its own caption drag, so this class moves the window itself.
						m.Result = (IntPtr) 1;
						return;
					}
					break;
				case Window.WM_LBUTTONUP:
					mActionState = ActionState.None;					
					break;
				case Window.WM_MOUSEMOVE:
					if(mActionState == ActionState.Moving)
					{
						// Mouse-move coordinates are client-relative; ProcessMoving converts them
						// to screen coordinates.
						Point pos = new Point(Utility.LoWord((int)m.LParam), Utility.HiWord((int)m.LParam));
						ProcessMoving(pos);
					}					
					break;
				case WM_KEYDOWN:
					if(mActionState == ActionState.Moving)
					{
						// Escape cancels only while a move is in progress, restoring the bounds
						// from the drag start.
						if((int)m.WParam == (int)Keys.Escape)
						{
							this.Bounds = mOrgRect;
							mActionState = ActionState.None;
						}
					}
					break;
			}

			base.WndProc(ref m);
		}

		#endregion
 
		/// <summary>
		/// Only the caption hit-test starts a move; clicks on borders or buttons return false and
		/// fall through to default handling. Capturing the mouse keeps move and button-up messages
		/// coming to this form even when the cursor leaves it.
		/// </summary>
		private bool HandleNCLButtonDown(int htConstant, Point pos)
		{
			if(htConstant == Window.HTCAPTION)
			{
				mRect = mOrgRect = this.Bounds;
				// Example: a click at screen point (300,120) on a form at (250,100) leaves an
				// offset of (50,20).
				mOffset.Offset(-mRect.Left, -mRect.Top);
				if(!Capture)
				{
					Capture = true;
				}
                mActionState = ActionState.Moving;
			}
			return htConstant == Window.HTCAPTION;
		}

		/// <summary>
		/// mFormOffset starts one pixel beyond the snap range as a sentinel. Each candidate edge
		/// adjustment is taken when its distance is no larger than the best so far, and if none
		/// qualifies the value stays 21 and is reset to 0. Example: this form's left edge at 205
		/// against a reference window's right edge at 200 gives distance 5, so X becomes -5 and the
		/// form lands flush at 200.
		/// </summary>
		private void ProcessMoving(Point pos)
		{			
			pos = this.PointToScreen(pos);
			pos.Offset(-mOffset.X, -mOffset.Y);
			mRect.Location = pos;

			mFormOffset.X = mStickyOffset + 1;
			mFormOffset.Y = mStickyOffset + 1;

            foreach (Form frm in mReferenceWindows)
            {
                if (frm != this)
                {
                    Rectangle rect = frm.Bounds;

                    // Horizontal snapping is considered only when the vertical spans overlap or
                    // come within the snap distance. The four checks cover left-to-right,
                    // right-to-left, left-to-left and right-to-right alignment, and later checks
                    // win ties.
                    if (mRect.Bottom >= rect.Top - mStickyOffset
                     && mRect.Top <= rect.Bottom + StickyWindow.mStickyOffset)
                    {
                        if (System.Math.Abs(mRect.Left - rect.Right) <= System.Math.Abs(mFormOffset.X))
                        {
                            mFormOffset.X = rect.Right - mRect.Left;
                        }
                        if (System.Math.Abs((mRect.Left + mRect.Width) - rect.Left) <= System.Math.Abs(mFormOffset.X))
                        {
                            mFormOffset.X = rect.Left - mRect.Width - mRect.Left;
                        }
                        if (System.Math.Abs(mRect.Left - rect.Left) <= System.Math.Abs(mFormOffset.X))
                        {
                            mFormOffset.X = rect.Left - mRect.Left;
                        }
                        if (System.Math.Abs((mRect.Left + mRect.Width) - rect.Left - rect.Width) <= System.Math.Abs(mFormOffset.X))
                        {
                            mFormOffset.X = (rect.Left + rect.Width) - mRect.Width - mRect.Left;
                        }
                    }

                    // Same four checks on the vertical axis, applied only when the horizontal
                    // spans overlap or come within the snap distance.
                    if (mRect.Right >= rect.Left - StickyWindow.mStickyOffset
                     && mRect.Left <= rect.Right + StickyWindow.mStickyOffset)
                    {
                        if (System.Math.Abs(mRect.Top - rect.Bottom) <= System.Math.Abs(mFormOffset.Y))
                        {
                            mFormOffset.Y = rect.Bottom - mRect.Top;
                        }
                        if (System.Math.Abs((mRect.Top + mRect.Height) - rect.Top) <= System.Math.Abs(mFormOffset.Y))
                        {
                            mFormOffset.Y = rect.Top - mRect.Height - mRect.Top;
                        }
                        if (System.Math.Abs(mRect.Top - rect.Top) <= System.Math.Abs(mFormOffset.Y))
                        {
                            mFormOffset.Y = rect.Top - mRect.Top;
                        }
                        if (System.Math.Abs((mRect.Top + mRect.Height) - rect.Top - rect.Height) <= System.Math.Abs(mFormOffset.Y))
                        {
                            mFormOffset.Y = (rect.Top + rect.Height) - mRect.Height - mRect.Top;
                        }
                    }

                    // Each reference window is subscribed once, the first time it is seen during a
                    // drag, and the handlers stay attached afterwards.
                    if (!this.mStickedList.ContainsKey(frm))
                    {
                        frm.Move += new EventHandler(this.frm_Move);
                        frm.ResizeBegin += new EventHandler(this.frm_ResizeBegin);
                        frm.ResizeEnd += new EventHandler(this.frm_ResizeEnd);
                    }
                    // Stuck status is judged on the current Bounds, that is the position from the
                    // previous mouse move before this step is applied. A window counts as stuck
                    // only when edges touch exactly and the other axis overlaps.
                    this.mStickedList[frm] = false;
                    if (this.Bounds.Left == rect.Left + rect.Width
                     && this.Bounds.Bottom >= rect.Top && this.Bounds.Top <= rect.Bottom)
                    {
                        this.mStickedList[frm] = true;
                    }
                    else if (this.Bounds.Left + this.Bounds.Width == rect.Left
                     && this.Bounds.Bottom >= rect.Top && this.Bounds.Top <= rect.Bottom)
                    {
                        this.mStickedList[frm] = true;
                    }
                    else if (this.Bounds.Top == rect.Top + rect.Height
                     && this.Bounds.Right >= rect.Left && this.Bounds.Left <= rect.Right)
                    {
                        this.mStickedList[frm] = true;
                    }
                    else if (this.Bounds.Top + this.Bounds.Height == rect.Top
                     && this.Bounds.Right >= rect.Left && this.Bounds.Left <= rect.Right)
                    {
                        this.mStickedList[frm] = true;
                    }
                }
            }

			if(mFormOffset.X == mStickyOffset + 1)
			{
				mFormOffset.X = 0;
			}
			if(mFormOffset.Y == mStickyOffset + 1)
			{
				mFormOffset.Y = 0;
			}

			mRect.Offset(mFormOffset);
			this.Bounds = mRect;		
		}

        private void frm_ResizeEnd(object sender, EventArgs e)
        {
            mStickedFormMovingRect = Rectangle.Empty;
        }

        private void frm_ResizeBegin(object sender, EventArgs e)
        {
            // Records the starting bounds so frm_Move can compute location changes during the
            // resize.
            if (sender is Form)
            {
                mStickedFormMovingRect = (sender as Form).Bounds;
            }
        }

        /// <summary>
        /// Outside a resize mStickedFormMovingRect is Empty, so the offset is zero and this form
        /// stays put. During a resize, each Move shifts this form by the change in the reference
        /// window's location since the last event. Example: a previous X of 100 and a new X of 90
        /// moves this form 10 pixels left.
        /// </summary>
        private void frm_Move(object sender, System.EventArgs e)
        {
            Form childFrm = sender as Form;
            if (childFrm != null && this.mStickedList.ContainsKey(childFrm) && this.mStickedList[childFrm])
            {
                Rectangle rect = childFrm.Bounds;
                Point offsetPoint = this.mStickedFormMovingRect.IsEmpty ? Point.Empty : new Point(rect.X - this.mStickedFormMovingRect.X, rect.Y - this.mStickedFormMovingRect.Y);
                this.mStickedFormMovingRect = rect;
                Rectangle bounds = this.Bounds;
                bounds.Offset(offsetPoint);
                this.Bounds = bounds;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StickyWindow));
			this.SuspendLayout();
			// 
			// StickyWindow
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "StickyWindow";
			this.ResumeLayout(false);

		}

        /// <summary>
        /// Adds to the static list shared by all instances; List.Add allows the same form twice,
        /// and Unregister removes one occurrence.
        /// </summary>
        public static void RegisterReferenceWindow(Form window)
        {
            mReferenceWindows.Add(window);
        }

        public static void UnregisterReferenceWindow(Form window)
        {
            mReferenceWindows.Remove(window);
        }
	}
}
