/*
 * Builds a fixed-size dialog in code that shows an ExceptionInfo as read-only text, brief or
 * extended depending on ShowExtended.
 */
using System.Drawing;
using System.Windows.Forms;

namespace de.syriRia.Common.ExceptionHandling
{
	/// <summary>
	/// Zeigt eine Ausnahme an; mit ShowExtended samt Typ, Thread und Aufrufliste.
	/// </summary>
	public class frmExceptionInfo : Form
	{
		private ExceptionInfo mInfo;
		private bool mShowExtended;
		private TextBox mText = new TextBox();
		private Button mOK = new Button();

		public frmExceptionInfo(ExceptionInfo info)
		{
			mInfo = info;

			Text = info.Exception.GetType().Name;
			ClientSize = new Size(560, 320);
			StartPosition = FormStartPosition.CenterParent;

			mText.Multiline = true;
			mText.ReadOnly = true;
			mText.ScrollBars = ScrollBars.Both;
			mText.Dock = DockStyle.Fill;

			mOK.Text = "OK";
			mOK.DialogResult = DialogResult.OK;
			mOK.Dock = DockStyle.Bottom;

			Controls.Add(mText);
			Controls.Add(mOK);
			AcceptButton = mOK;

			ShowExtended = false;
		}

		public bool ShowExtended
		{
			get { return mShowExtended; }
			set
			{
				mShowExtended = value;
				// CRLF is first folded to LF, then every LF is widened to CRLF, so mixed endings
				// such as a\r\nb\nc become a\r\nb\r\nc for the multiline TextBox instead of
				// doubling carriage returns.
				mText.Text = mInfo.GetText(value).Replace("\r\n", "\n").Replace("\n", "\r\n");
			}
		}
	}
}
