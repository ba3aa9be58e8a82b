/*
 * Drives the message box, the grid's column dialog and the date box as a user would, through keys,
 * clicks and window messages, and checks layout and results. Modal boxes are handled by a WinForms
 * timer that finds the open box from inside its own modal loop. Forms run under Application.Run
 * and do their work in a Shown handler, which captures any exception into a local and closes the
 * form so the loop ends; the assertions run afterwards.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using de.syriRia.Common;
using de.syriRia.Common.Controls;
using TestSupport;
using Xunit;
using Button = System.Windows.Forms.Button;

namespace Part032.Tests
{
    /// <summary>The forms and controls of 032 as their .resx lay them out, used through the keyboard and mouse paths.</summary>
    public class FormResourceTests
    {
        /// <summary>
        /// Exposes the protected OnMouseClick so a test can raise a right click at x 20, y 2 of the
        /// grid.
        /// </summary>
        private class HeaderClickGrid : GridView
        {
            /// <summary>What a right click on the header raises.</summary>
            public void RightClickHeader() { OnMouseClick(new MouseEventArgs(MouseButtons.Right, 1, 20, 2, 0)); }
        }

        /// <summary>
        /// Searches depth-first for the focused control under parent, parent included, and returns
        /// null when nothing has focus.
        /// </summary>
        private static Control FocusedIn(Control parent)
        {
            if (parent.Focused) return parent;
            foreach (Control child in parent.Controls)
            {
                Control focused = FocusedIn(child);
                if (focused != null) return focused;
            }
            return null;
        }

        /// <summary>Shows a box, hands it to <paramref name="use"/> once it is open and returns the box's answer.</summary>
        private static DialogResult ShowAndUse(string msg, MessageBoxButtons buttons, Action<MsgBox> use, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            // MsgBox.Show blocks in a modal loop that still dispatches timer ticks on this thread,
            // so every 300 ms the tick looks for the open box.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                MsgBox box = Application.OpenForms.OfType<MsgBox>().FirstOrDefault();
                if (box == null) return;
                // The timer stops before use runs, so the next tick cannot enter a slow callback a
                // second time.
                timer.Stop();
                try { use(box); }
                finally { if (box.Visible) box.Close(); }
            };
            timer.Start();
            DialogResult result = MsgBox.Show(msg, "Frage", buttons, MessageBoxIcon.Question, defaultButton);
            timer.Stop();
            return result;
        }

        [Fact]
        public void YesNoBoxShowsYesAndNoAndEnterAnswersYes()
        {
            DialogResult[] shown = null;
            bool inside = false;
            string title = null;
            DialogResult result = ShowAndUse("Befund speichern?", MessageBoxButtons.YesNo, box =>
            {
                Button[] visible = box.Controls.OfType<Button>().Where(b => b.Visible).ToArray();
                // Sorting by enum value puts Yes before No, which fixes the order the assertion
                // compares.
                shown = visible.Select(b => b.DialogResult).OrderBy(r => r).ToArray();
                // ClientRectangle and a child's Bounds share the box's client coordinates, so
                // Contains tests that each button lies fully inside.
                inside = visible.All(b => box.ClientRectangle.Contains(b.Bounds));
                title = box.Text;
                // With no focused control the key goes to the box itself; Enter answers with the
                // default button, Button1, which is Yes here.
                KeyInput.Press(FocusedIn(box) ?? box, '\r');
            });
            Assert.Equal(new[] { DialogResult.Yes, DialogResult.No }, shown);
            Assert.True(inside, "a button lies outside the box");
            Assert.Equal("Frage", title);
            Assert.Equal(DialogResult.Yes, result);
            // With Button2 as the default in a Yes/No/Cancel box, Enter answers No.
            Assert.Equal(DialogResult.No, ShowAndUse("Befund verwerfen?", MessageBoxButtons.YesNoCancel, box => KeyInput.Press(FocusedIn(box) ?? box, '\r'), MessageBoxDefaultButton.Button2));
        }

        [Fact]
        public void EveryLineOfALongMessageStandsAboveTheButtonRow()
        {
            Rectangle text = Rectangle.Empty;
            int rowTop = 0, stripTop = 0;
            bool rowInStrip = false;
            ShowAndUse("Zeile 1\r\nZeile 2\r\nZeile 3\r\nZeile 4\r\nZeile 5", MessageBoxButtons.YesNoCancel, box =>
            {
                // mTextRectangle is private and read by reflection; if it is renamed, GetField
                // returns null and the test fails with a NullReferenceException.
                text = (Rectangle)typeof(MsgBox).GetField("mTextRectangle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                Button[] visible = box.Controls.OfType<Button>().Where(b => b.Visible).ToArray();
                rowTop = visible.Min(b => b.Top);
                Control strip = box.Controls.Find("picButtons", false).Single();
                stripTop = strip.Top;
                rowInStrip = visible.Max(b => b.Bottom) <= strip.Bottom && box.ClientRectangle.Contains(strip.Bounds);
            });
            // Five lines of the 8.25 pt sans-serif font set the least height the message area may
            // have.
            Assert.True(text.Height >= 5 * new Font(FontFamily.GenericSansSerif, 8.25f).Height, "the message is cut to " + text.Height + " px");
            Assert.True(text.Bottom <= stripTop && stripTop <= rowTop, "text ends at " + text.Bottom + ", strip starts at " + stripTop + ", buttons at " + rowTop);
            Assert.True(rowInStrip, "the buttons are not inside the strip, or the strip not inside the box");
        }

        [Fact]
        public void RightClickOnTheGridHeaderOpensTheColumnDialog()
        {
            HeaderClickGrid grid = new HeaderClickGrid { Dock = DockStyle.Fill };
            grid.Columns.Add(new Column("Name", 120F));
            grid.Columns.Add(new Column("Vorname", 120F));
            string[] listed = null;
            Exception error = null;
            using (Form form = new Form { Width = 400, Height = 300 })
            {
                form.Controls.Add(grid);
                form.Shown += (s, e) =>
                {
                    try
                    {
                        // The next line looks for the dialog in OpenForms right after the click,
                        // so the right click must open it and return while it is still open.
                        grid.RightClickHeader();
                        Form dialog = Application.OpenForms.OfType<FrmColumnCollection>().Single();
                        ListView list = dialog.Controls.Find("lvColumns", true).OfType<ListView>().Single();
                        listed = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                        // Unchecking the second entry and pressing OK should hide Vorname and
                        // leave Name visible.
                        list.Items[1].Checked = false;
                        dialog.Controls.Find("btnOK", true).OfType<Button>().Single().PerformClick();
                    }
                    catch (Exception ex) { error = ex; }
                    // Closed outside the try, so Application.Run returns even when a step throws.
                    form.Close();
                };
                Application.Run(form);
            }
            Assert.Null(error);
            Assert.Equal(new[] { "Name", "Vorname" }, listed);
            Assert.True(grid.Columns["Name"].Visible);
            Assert.False(grid.Columns["Vorname"].Visible);
        }

        [Fact]
        public void DigitsTypedThroughTheDateBoxFillDayMonthAndYear()
        {
            DateTextBox date = new DateTextBox { Dock = DockStyle.Top };
            using (Form form = new Form())
            {
                form.Controls.Add(date);
                form.Shown += (s, e) =>
                {
                    date.Date = new DateTime(2000, 1, 1);
                    // Typing starts in the first part. The eight digits are two for the day, two
                    // for the month and four for the year. Focus is looked up for each key because
                    // the box moves it between parts.
                    date.Controls.Find("textBox1", true)[0].Focus();
                    foreach (char key in "24122026")
                        KeyInput.Press(FocusedIn(date), key);
                    form.Close();
                };
                Application.Run(form);
            }
            Assert.Equal(new DateTime(2026, 12, 24), date.Date);
        }

        /// <summary>A left click as the message loop hands it to <paramref name="control"/>.</summary>
        private static void Click(Control control, int x, int y)
        {
            foreach (int msg in new[] { 0x201, 0x202 })
            {
                // 0x201 and 0x202 are the Windows left-button down and up messages. wParam 1 on
                // the down message is the left-button flag, and lParam packs y into the high word
                // and x into the low word: x 10, y 8 gives 8 × 65536 + 10 = 524298.
                Message m = Message.Create(control.Handle, msg, (IntPtr)(msg == 0x201 ? 1 : 0), (IntPtr)((y << 16) | x));
                // WndProc is protected, so it is called by reflection, handing the message
                // straight to the control rather than posting it to the queue.
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { m });
            }
        }

        [Fact]
        public void ModalColumnDialogTakesSavedValuesLinkBeforeAnySaveAndAnswersOk()
        {
            GridView grid = new GridView { Dock = DockStyle.Fill };
            grid.Columns.Add(new Column("Name", 120F));
            grid.Columns.Add(new Column("Vorname", 120F));
            DialogResult result = DialogResult.None;
            Exception error = null;
            using (Form form = new Form { Width = 400, Height = 300 })
            using (FrmColumnCollection dialog = new FrmColumnCollection())
            {
                form.Controls.Add(grid);
                dialog.Shown += (s, e) =>
                {
                    try
                    {
                        // nothing was saved yet: the link restored a null snapshot and threw
                        Click(dialog.Controls.Find("lnkSavedValues", true).Single(), 10, 8);
                        ListView list = dialog.Controls.Find("lvColumns", true).OfType<ListView>().Single();
                        list.Items[1].Checked = false;
                        // OK closed the modal dialog as Cancel
                        dialog.Controls.Find("btnOK", true).OfType<Button>().Single().PerformClick();
                    }
                    catch (Exception ex) { error = ex; }
                    // Closing the dialog if the steps left it open lets ShowDialog return.
                    if (dialog.Visible) dialog.Close();
                };
                form.Shown += (s, e) =>
                {
                    // ShowDialog runs a nested modal loop; the dialog's Shown handler does the
                    // work inside it, and form.Close runs only after the dialog has closed.
                    result = dialog.ShowDialog(grid.Columns, grid);
                    form.Close();
                };
                Application.Run(form);
            }
            Assert.Null(error);
            Assert.Equal(DialogResult.OK, result);
            Assert.False(grid.Columns["Vorname"].Visible);
        }

        [Fact]
        public void SpinButtonAfterYearZeroStepsFromTheFirstValidDate()
        {
            DateTextBox date = new DateTextBox { Dock = DockStyle.Top, AdditionalButtons = DateTextBox.AdditionButtonsEnum.UpDownButtons };
            Exception error = null;
            using (Form form = new Form())
            {
                form.Controls.Add(date);
                form.Shown += (s, e) =>
                {
                    try
                    {
                        date.Date = new DateTime(2000, 1, 1);
                        date.Controls.Find("textBox1", true)[0].Focus();
                        // These digits give year zero, which no DateTime can hold.
                        foreach (char key in "01010000")
                            KeyInput.Press(FocusedIn(date), key);
                        // year 0 forms no date: the spin's mouse handler threw
                        Click(date.Controls.Find("xpThemeControl1", true)[0], 2, 2);
                    }
                    catch (Exception ex) { error = ex; }
                    form.Close();
                };
                Application.Run(form);
            }
            Assert.Null(error);
            // This is one day after DateTime.MinValue: the spin starts from the earliest valid
            // date, and the click moves it by one day.
            Assert.Equal(new DateTime(1, 1, 2), date.Date);
        }
    }
}
