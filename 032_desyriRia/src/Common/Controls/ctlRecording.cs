/*
 * Draws a blinking circle with elapsed minutes and seconds as a recording indicator. A one-second
 * timer flips mdoDraw and forces a repaint, and OnPaint switches between ForeColor and dark gray
 * according to that flag. Start, Pause and Stop share mStartTime and mPauseTime so that a resumed
 * run keeps counting from the time shown at the pause. The control hides itself when its handle is
 * created and appears only on Start.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace de.syriRia.Common.Controls
{
    public partial class ctlRecording : UserControl
    {
        #region Declares

        /// <summary>
        /// Chooses the paint colour: true draws in ForeColor, false in dark gray. Each timer tick
        /// inverts it to produce the blink.
        /// </summary>
        public Boolean mdoDraw;
        private Timer mTimer;
        private DateTime mStartTime;
        /// <summary>
        /// DateTime.MaxValue marks "not paused". Any other value is the moment Pause was called.
        /// </summary>
        private DateTime mPauseTime = DateTime.MaxValue;
        /// <summary>
        /// Composite format string whose {0} receives the "mm:ss" text.
        /// </summary>
        private string mDisplayText;

        #endregion

        #region Constr.
        public ctlRecording()
        {
            InitializeComponent();
            mTimer = new Timer();
            mTimer.Tick += new EventHandler(mTimer_Tick);
            
            mDisplayText = de.syriRia.Resources.strLblAufnahme;

            this.ForeColor = Color.Red;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // This assignment replaces any value given to Interval before the handle existed.
            mTimer.Interval = 1000;

            // In the designer the indicator is kept in ForeColor rather than gray.
            if (this.DesignMode)
            {
                mdoDraw = true;
            }

            this.Visible = false;
            base.OnHandleCreated(e);
        }

        #endregion

        #region Private Methodes

        private void mTimer_Tick(object sender, EventArgs e)
        {
            mdoDraw = !mdoDraw;
            this.Invalidate();
        }

        #endregion

        #region Public Methods / Properties

        public int Interval
        {
            get { return mTimer.Interval; }
            set { mTimer.Interval = value; }
        }

        public void Start()
        {
            this.Visible = true;
            mdoDraw = true;
            this.Invalidate();
            mTimer.Start();

            // Resuming shifts mStartTime forward by the pause length. For example, started
            // 10:00:00, paused 10:00:30, resumed 10:05:00 gives a new start of 10:04:30, so the
            // display goes on from 00:30.
            if (mPauseTime != DateTime.MaxValue)
            {
                TimeSpan pauseTimeSpan = mPauseTime.Subtract(mStartTime);
                mStartTime = DateTime.Now.Subtract(pauseTimeSpan);
                mPauseTime = DateTime.MaxValue;

            }
            else
            {
                mStartTime = DateTime.Now;
            }
        }

        public string DisplayText
        {
            get { return mDisplayText; }
            set { mDisplayText = value; }
        }

        public void Stop()
        {
            mTimer.Stop();
            mdoDraw = false;
            this.Invalidate();
            this.Visible = false;
        }

        public void Pause()
        {
            mTimer.Stop();
            // With the timer stopped and the flag true, the indicator stays solid in ForeColor
            // instead of blinking.
            mdoDraw = true;
            this.Invalidate();
            mPauseTime = DateTime.Now;
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                int radius = 0;
                if (this.Height > this.Width)
                {
                    radius = this.Width;
                }
                else
                {
                    radius = this.Height;
                }
                // The circle's side is the smaller dimension less 5. A 60x40 control gives 35,
                // drawn at (2,2). At 5 pixels or less nothing is drawn.
                radius -= 5;
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                Color color = this.ForeColor;
                if(radius > 0)
                {
                    Rectangle textRectangle = new Rectangle(2, 2, radius, radius);
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;

                    TimeSpan diff = DateTime.Now.Subtract(mStartTime);
                    // TimeSpan.Minutes excludes whole hours, so 1:02:05 elapsed shows "02:05".
                    string text = diff.Minutes.ToString("0#") + ":" + diff.Seconds.ToString("0#");
                    if (mdoDraw)
                    {
                        color = this.ForeColor;
                    }
                    else
                    {
                        color = System.Drawing.Color.DarkGray;
                    }

                    using (Pen p = new Pen(color, 4f))
                    {
                        e.Graphics.DrawEllipse(p, new Rectangle(2, 2, radius, radius));
                    }
                    // A DisplayText whose placeholders do not match throws a FormatException here.
                    // The catch below logs it, and base painting still runs.
                    text = String.Format(mDisplayText, text);
                    using (SolidBrush brush = new SolidBrush(color))
                    {
                        e.Graphics.DrawString(text, this.Font, brush, textRectangle, stringFormat);
                    }
                }
            }
            catch (Exception ex)
            {
                Diagnostics.Verboser.WriteLineError(ex);
            }
            base.OnPaint(e);

        }
    }
}
