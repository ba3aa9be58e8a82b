using System.Drawing;
using System.Windows.Forms;

namespace de.syriRia.Common.Controls
{
	/// <summary>
	/// Stellt ein Panel mit Rahmen im XP-Design dar.
	/// </summary>
	public class XpBorderPanel : Panel
	{
		#region Felder
		private XpThemes mTheme;
		#endregion

		#region Konstruktor
        /// <summary>
        /// Der Konstruktor dieser Klasse.
        /// </summary>
		public XpBorderPanel()
		{
			// The constructor opens theme data through the owner's Handle, so the window handle is
			// created here. On an incompatible OS no theme is opened and the classic border is drawn.
			if (XpThemes.IsCompatibleOS)
				mTheme = new XpThemes(this, ThemeClasses.TextBox);
		}

		#region Vom Komponenten-Designer generierter Code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);
		}
		#endregion
		#endregion

		#region Ereignisbehandlung
		protected override void OnPaint(PaintEventArgs e)
		{
			// Part 0 is passed, so the whole Edit class background is drawn, disabled when the
			// panel is.
			if(mTheme != null && mTheme.Active)
				mTheme.DrawBackground(e.Graphics, 0, (this.Enabled) ? States.Normal : States.Disabled, this.ClientRectangle);
			else 
			{
				Rectangle WinPos = ClientRectangle;

				using(SolidBrush brush = new SolidBrush(BackColor))
					e.Graphics.FillRectangle(brush, ClientRectangle);
				// Classic fallback: fill with BackColor first, then draw the sunken 3D border on
				// top so the fill does not cover it.
				ControlPaint.DrawBorder3D(e.Graphics, WinPos, Border3DStyle.Sunken);
			}
		}
		#endregion
	} //end class XpBorderPanel
}
