using System.Drawing;
using System.Windows.Forms;

namespace de.syriRia.Common
{
    /// <summary>
    /// A button drawn by its collection rather than a separate control; the collection passes in
    /// mouse position and modifier keys.
    /// </summary>
    public interface IToolbarTool
    {
		#region Eigenschaften

		/// <summary>
		/// Verweis auf den Parent
		/// </summary>
		IToolbarToolCollection Parent { get; set; }

		/// <summary>
		/// Getter/Setter für das Image
		/// </summary>
		Image Image { get; set; }

		#endregion Eigenschaften ***

		#region Methoden

		/// <summary>
		/// Zeichnet die Schaltfläche in einer Collection
		/// </summary>
		void Draw(Graphics g,
				  Point mousePoint,
				  Keys modifierKey);

		/// <summary>
		/// Zeichnet das Image bzw. Text unter Verwendung dieser Offset (von der Collection)
		/// </summary>
		void DrawWithOffset(Graphics g,
							Point offset,
							Point mousePoint,
                            Keys modifierKey);

		/// <summary>
		/// Ausfaden der Schaltfläche
		/// </summary>
		void Fade(int wert,
				  int fadeOutValue,
				  int fadeInValue);

		/// <summary>
		/// Testet die Mausposition, ob sie über die Schaltfläche schwebt
		/// </summary>
		bool HitTest(Point mousePoint);

		/// <summary>
		/// Behandlung des MouseUp-Ereignis
		/// </summary>
		void MouseUp(MouseEventArgs e);

		/// <summary>
		/// Behandlung des MouseDown-Ereignis
		/// </summary>
		void MouseDown(MouseEventArgs e);

		/// <summary>
		/// Behandlung des MouseMove-Ereignis
		/// </summary>
		void MouseMove(MouseEventArgs e);

		/// <summary>
		/// Testet die Mausposition, ob sie über die Schaltfläche schwebt
		/// </summary>
		bool HitTest(int x,
					 int y);

		#endregion Methoden ***

		#region Properties delegiert an Base

		/// <summary>
		/// These members are passed on to the underlying base tool.
		/// </summary>
		string		Text { get; set; }

		bool		Visible	{ get; set; }

		bool		Enabled	{ get; set; }

		Rectangle	DisplayRectangle { get; set; }

		/// <summary>
		/// Read-only; the pressed state is set through the mouse handlers, not by callers.
		/// </summary>
		bool		IsPressed { get; }

		void		Update();

		string Key
		{
			get;
			set;
		}

		StringAlignment Alignement
		{
			get;
			set;
		}
        #endregion
    }
}
