/*
 * Text-only tool that draws its Text with the inherited font and Schema through the shared
 * bordered-text painter, shifted by the given offset. It ignores the mouse-driven draw mode, so
 * hover and press look the same as normal.
 */
namespace de.syriRia.Common {
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Zeigt den TExt in drei Schatten-Versionen
	/// </summary>
	public class ToolbarLabel : ToolbarTextToolBase {
		public ToolbarLabel(int width, int height) : base(width, height) {}

		public ToolbarLabel(int width, int height, string text) : base(width, height, text) {
		}

		public override void Draw(Graphics g, Point mousePoint, Keys modifierKey){
			this.DrawWithOffset(g, Point.Empty, mousePoint, modifierKey);
		}

		public override void DrawWithOffset(Graphics g, Point offset, Point mousePoint, Keys modifierKey){
			if (Visible){
				Rectangle r = this.DisplayRectangle;
				r.Offset(offset);

				Painter.DrawBorderedText(g, this.Text, base.Font, r, Schema);
			}
		}

		protected override void CalculateToolButton() {}
	}
}
