/*
 * A fixed-height date entry control built from three numeric part boxes for day, month and year,
 * with an optional strip of buttons on the right. The Date property reads the three parts and
 * clamps them into a valid date, and it writes a date back one part at a time. Every text change
 * in any part reruns the handler that sets the day box's upper limit from the current month and
 * year. AdditionalButtons decides whether the spin controls or the single button are shown, and
 * that choice also sets the minimum width that OnSizeChanged enforces.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using de.syriRia.Common.ValueTypes;

namespace de.syriRia.Common.Controls
{
    public class DateTextBox : UserControl
    {
        /// <summary>
        /// None hides the whole right-hand panel and UpDownButtons shows the two spin controls.
        /// CalendarButton and UserFunctionButton show the same button and differ only in what
        /// button1_MouseDown does with a click.
        /// </summary>
        public enum AdditionButtonsEnum
        {
            None,
            UpDownButtons,
            CalendarButton,
            UserFunctionButton
        } ;

        #region Fields (4)

        private AdditionButtonsEnum mAdditionalButtons = AdditionButtonsEnum.None;
        private XpBorderPanel panel1;
        private Panel panel2;
        private XpThemeControl xpThemeControl1;
        private XpThemeControl xpThemeControl2;
        private Label label2;
        private Label label1;
        /// <summary>
        /// textBox3 holds the year, textBox2 the month and textBox1 the day, as the Date property
        /// reads them.
        /// </summary>
        private PartTextBox textBox3;
        private PartTextBox textBox2;
        private PartTextBox textBox1;
        private syriRia.Common.Controls.Button button1;
        private System.ComponentModel.Container components;

        #endregion Fields

        #region Delegates and Events (1)

        // Events (1) 

        public event DateTextBoxExternEventHandler DateTextBoxExternEvent;

        #endregion Delegates and Events


        #region Constructors (1)

        public DateTextBox()
        {
            // Diese Kontrollvariable ist vom Typ FixedHeight, um eine 
            // AnchorStyle-Verhalten zu überschreiben, um ein genormtes Maß für das Datumsfeld zu erhalten.
            SetStyle(ControlStyles.FixedHeight, true);

            // The initial date is assigned after InitializeComponent, because the Date setter
            // writes into the part boxes that it creates.
            InitializeComponent();
            this.Date = MdApplicationContext.ServerDateTime;
        }

        #endregion Constructors

        #region Methods (10)

        // Protected Methods (1) 

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateTextBox));
            this.panel1 = new syriRia.Common.Controls.XpBorderPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox3 = new syriRia.Common.Controls.PartTextBox();
            this.textBox2 = new syriRia.Common.Controls.PartTextBox();
            this.textBox1 = new syriRia.Common.Controls.PartTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button1 = new syriRia.Common.Controls.Button();
            this.xpThemeControl1 = new syriRia.Common.Controls.XpThemeControl();
            this.xpThemeControl2 = new syriRia.Common.Controls.XpThemeControl();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBox3);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.panel2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBox3
            // 
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox3.MaxValue = 5000;
            this.textBox3.Name = "textBox3";
            this.textBox3.NumericValue = 1;
            this.textBox3.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.MaxValue = 12;
            this.textBox2.MinValue = 1;
            this.textBox2.Name = "textBox2";
            this.textBox2.NumericValue = 1;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.MaxValue = 31;
            this.textBox1.MinValue = 1;
            this.textBox1.Name = "textBox1";
            this.textBox1.NumericValue = 1;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.xpThemeControl1);
            this.panel2.Controls.Add(this.xpThemeControl2);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // button1
            // 
            this.button1.Caption = "...";
            this.button1.ItemType = "Button";
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button1_MouseDown);
            // 
            // xpThemeControl1
            // 
            resources.ApplyResources(this.xpThemeControl1, "xpThemeControl1");
            this.xpThemeControl1.ItemType = "Spin";
            this.xpThemeControl1.Name = "xpThemeControl1";
            this.xpThemeControl1.TabStop = false;
            this.xpThemeControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xpThemeControl1_MouseDown);
            this.xpThemeControl1.UserPaintNonXp += new XpThemeControl.UserPaintNonXpHandler(this.xpThemeControl1_UserPaintNonXp);
            // 
            // xpThemeControl2
            // 
            resources.ApplyResources(this.xpThemeControl2, "xpThemeControl2");
            this.xpThemeControl2.ForeColor = System.Drawing.Color.Coral;
            this.xpThemeControl2.ItemPart = 2;
            this.xpThemeControl2.ItemType = "Spin";
            this.xpThemeControl2.Name = "xpThemeControl2";
            this.xpThemeControl2.TabStop = false;
            this.xpThemeControl2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xpThemeControl2_MouseDown);
            this.xpThemeControl2.UserPaintNonXp += new XpThemeControl.UserPaintNonXpHandler(this.xpThemeControl2_UserPaintNonXp);
            // 
            // DateTextBox
            // 
            this.Controls.Add(this.panel1);
            this.Name = "DateTextBox";
            resources.ApplyResources(this, "$this");
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Abhängig von der eingestellten Additional-Buttons Eigenschaft wird diese gesetzt.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(AdditionButtonsEnum.None)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AdditionButtonsEnum AdditionalButtons
        {
            get { return mAdditionalButtons; }
            set
            {
                if (mAdditionalButtons != value)
                {
                    mAdditionalButtons = value;

                    // Everything is hidden first so that no control from the previous mode stays
                    // visible; None ends with all of them hidden.
                    panel2.Visible = false;
                    xpThemeControl1.Visible = false;
                    xpThemeControl2.Visible = false;
                    button1.Visible = false;

                    switch (mAdditionalButtons)
                    {
                        case AdditionButtonsEnum.UpDownButtons:
                            xpThemeControl1.Visible = true;
                            xpThemeControl2.Visible = true;
                            panel2.Visible = true;
                            break;
                        case AdditionButtonsEnum.CalendarButton:
                            button1.Visible = true;
                            panel2.Visible = true;
                            break;
                        case AdditionButtonsEnum.UserFunctionButton:
                            button1.Visible = true;
                            panel2.Visible = true;
                            break;
                    }
                    // Reruns the size rules so the width grows to the 110-pixel minimum when the
                    // panel appears; when the panel disappears the width stays, because
                    // OnSizeChanged only ever enlarges it.
                    OnSizeChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// Das tatsächlich einzugebende bzw. auszulesende Datum.
        /// </summary>
        [Category("Data")]
        public DateTime Date
        {
            // Parts that form no valid date are brought into range, for example day 31 in a month
            // whose limit was only lowered after the day was typed becomes the last day.
            get
            {
                int year = System.Math.Min(9999, System.Math.Max(1, textBox3.NumericValue));
                int month = System.Math.Min(12, System.Math.Max(1, textBox2.NumericValue));
                int day = System.Math.Min(DateTime.DaysInMonth(year, month), System.Math.Max(1, textBox1.NumericValue));
                return new DateTime(year, month, day);
            }
            // Writes day, then month, then year; any write that changes a box's text reruns
            // textBox2_TextChanged, so the day limit follows the month and year as they arrive.
            set
            {
                textBox1.NumericValue = value.Day;
                textBox2.NumericValue = value.Month;
                textBox3.NumericValue = value.Year;
            }
        }

        private bool MoveFocus(bool forward)
        {
            return MoveFocus(forward, false);
        }

        /// <summary>
        /// Asks the parent for the next control in tab order after this whole control and moves
        /// focus only if that control is a PartTextBox. Returns false when there is no parent or
        /// the next control is of another type.
        /// </summary>
        private bool MoveFocus(bool forward, bool selectAll)
        {
            if (Parent != null)
            {
                PartTextBox tb = Parent.GetNextControl(this, forward) as PartTextBox;
                if (tb != null)
                {
                    tb.Focus();
                    if (selectAll)
                    {
                        tb.SelectAll();
                    }
                    else if (forward)
                    {
                        // Wir wollen möglichst den Beginn des Feldes sehen.
                        tb.Select(0, 0);
                    }
                    return true;
                }
            }

            return false;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Height is pinned to 25 pixels and width has a floor of 86, or 110 while the button
            // panel is visible; the null check covers calls that come before InitializeComponent
            // has created panel2.
            Size standardSize =
                new Size((panel2 != null && panel2.Visible) ? 110 : 86, 25);

            if (Height != standardSize.Height)
            {
                // Setting Height calls this method again, but that second pass finds the standard
                // height and stops.
                Height = standardSize.Height;
            }
            if (Width < standardSize.Width)
            {
                Width = standardSize.Width;
            }
            base.OnSizeChanged (e);
            this.panel1.Refresh();
        }

        /// <summary>
        /// Fallback drawing for the up spin control: a darker fill while pressed and an upward
        /// triangle 12 pixels wide, its base two pixels above the bottom and its tip at y 2. For a
        /// 16-pixel-wide control the base runs from x 2 to 14 and the tip is at x 8.
        /// </summary>
        private void xpThemeControl1_UserPaintNonXp(object sender, UserPaintNonXpEventArgs e)
        {
            e.Graphics.FillRectangle
                ((e.CurrentState == States.Pressed) ? SystemBrushes.ControlDark : SystemBrushes.Control,
                 xpThemeControl1.ClientRectangle);

            // Das " Captionfeld" zeichnen
            e.Graphics.FillPolygon(
                (e.CurrentState == States.Disabled) ? Brushes.Gray : Brushes.Black,
                new Point[]
                    {
                        new Point((xpThemeControl1.ClientRectangle.Width - 12) / 2,
                                  xpThemeControl1.ClientRectangle.Height - 2),
                        new Point((xpThemeControl1.ClientRectangle.Width - 12) / 2 + 12,
                                  xpThemeControl1.ClientRectangle.Height - 2),
                        new Point(xpThemeControl1.ClientRectangle.Width / 2, 2)
                    }, System.Drawing.Drawing2D.FillMode.Winding);
        }

        /// <summary>
        /// Mirrors the up control: the base sits at y 3 and spans 10 pixels, offsets 1 to 11 inside
        /// the centred 12-pixel slot, and the tip points down to two pixels above the bottom.
        /// </summary>
        private void xpThemeControl2_UserPaintNonXp(object sender, UserPaintNonXpEventArgs e)
        {
            e.Graphics.FillRectangle
                ((e.CurrentState == States.Pressed) ? SystemBrushes.ControlDark : SystemBrushes.Control,
                 xpThemeControl2.ClientRectangle);

            // Das " Captionfeld" zeichnen
            e.Graphics.FillPolygon(
                (e.CurrentState == States.Disabled) ? Brushes.Gray : Brushes.Black,
                new Point[]
                    {
                        new Point((xpThemeControl2.ClientRectangle.Width - 12) / 2 + 1, 3),
                        new Point((xpThemeControl2.ClientRectangle.Width - 12) / 2 + 11, 3),
                        new Point(xpThemeControl2.ClientRectangle.Width / 2,
                                  xpThemeControl2.ClientRectangle.Height - 2)
                    }, System.Drawing.Drawing2D.FillMode.Winding);
        }
        #endregion Methods

        /// <summary>
        /// Goes through the clamping Date getter before adding the day, so 31 January becomes 1
        /// February.
        /// </summary>
        private void xpThemeControl1_MouseDown(object sender, MouseEventArgs e)
        {
            this.Date = this.Date.AddDays(1);
        }

        /// <summary>
        /// On 1 January of year 1, AddDays(-1) throws ArgumentOutOfRangeException.
        /// </summary>
        private void xpThemeControl2_MouseDown(object sender, MouseEventArgs e)
        {
            this.Date = this.Date.AddDays(-1);
        }

        /// <summary>
        /// This handler serves all three part boxes, so a year change also updates the February
        /// limit. Month values outside 1 to 12 leave the previous maximum in place.
        /// </summary>
        private void textBox2_TextChanged(object sender, System.EventArgs e)
        {
            switch (this.textBox2.NumericValue)
            {
                case 1:
                    this.textBox1.MaxValue = 31;
                    break;
                case 2:
                    // Schaltjahre berücksichtigen
                    if (this.textBox3.NumericValue % 4 == 0)
                    {
                        // Years divisible by 4 are leap years unless they are divisible by 100 but
                        // not by 400, so 2024 and 2000 allow 29 days and 1900 allows 28.
                        if (this.textBox3.NumericValue % 100 == 0)
                        {
                            if (this.textBox3.NumericValue % 400 == 0)
                            {
                                this.textBox1.MaxValue = 29;
                            }
                            else
                            {
                                this.textBox1.MaxValue = 28;
                            }
                        }
                        else
                        {
                            this.textBox1.MaxValue = 29;
                        }
                    }
                    else
                    {
                        this.textBox1.MaxValue = 28;
                    }
                    break;
                case 3:
                    this.textBox1.MaxValue = 31;
                    break;
                case 4:
                    this.textBox1.MaxValue = 30;
                    break;
                case 5:
                    this.textBox1.MaxValue = 31;
                    break;
                case 6:
                    this.textBox1.MaxValue = 30;
                    break;
                case 7:
                    this.textBox1.MaxValue = 31;
                    break;
                case 8:
                    this.textBox1.MaxValue = 31;
                    break;
                case 9:
                    this.textBox1.MaxValue = 30;
                    break;
                case 10:
                    this.textBox1.MaxValue = 31;
                    break;
                case 11:
                    this.textBox1.MaxValue = 30;
                    break;
                case 12:
                    this.textBox1.MaxValue = 31;
                    break;
            }
        }

        private void button1_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.AdditionalButtons == AdditionButtonsEnum.CalendarButton)
            {
                // Each click in calendar mode creates a new Calendar window, and pt starts at the
                // control's lower-left corner in screen coordinates.
                Calendar cal = new Calendar();
                Point pt = this.PointToScreen(new Point(0, this.Size.Height));
                MyScreen screen = MyScreen.FromControl(this);
                // Opens the calendar above the field when there is not enough room below it, and
                // right-aligns it when it would extend past the right edge of the working area.
                if (pt.Y + cal.Size.Height > screen.WorkingArea.Bottom)
                {
                    pt.Y = pt.Y - this.Size.Height - cal.Size.Height;
                }
                if (pt.X + cal.Size.Width > screen.WorkingArea.Right)
                {
                    // Shifts the calendar left by the width difference so the right edges line up;
                    // a 110-pixel control with a 200-pixel calendar moves it 90 pixels left.
                    pt.X = pt.X - (cal.Size.Width - this.Width);
                }
                cal.SetDesktopLocation(pt.X, pt.Y);
                cal.DateSelected += new DateRangeEventHandler(cal_DateSelected);
                cal.Show();
                cal.SetDate(this.Date);
            }
            else if (this.AdditionalButtons == AdditionButtonsEnum.UserFunctionButton)
            {
                // In user-function mode no window opens, and the click goes to subscribers through
                // OnDateTextBoxExtern.
                this.OnDateTextBoxExtern(this.Date);
            }
        }

        private void cal_DateSelected(object sender, DateRangeEventArgs e)
        {
            this.Date = e.Start;
        }

        private void OnDateTextBoxExtern(DateTime date)
        {
            if (this.DateTextBoxExternEvent != null)
            {
                // With several subscribers, the multicast call returns only the last handler's
                // result, and that result becomes the new Date.
                this.Date = this.DateTextBoxExternEvent(date);
            }
        }
    }
}
