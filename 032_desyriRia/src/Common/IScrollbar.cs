using System;
using System.Windows.Forms;

namespace de.syriRia.Common
{
	/// <summary>
	/// Bildet eine Scrollbar-Schnittstelle auf eine Windows Forms Scrollbar ab
	/// </summary>
	public interface IScrollbar
	{
		/// <summary>
		/// Ereignis, welches ausgelöst wird, wenn sich der <see cref="Value" /> ändert
		/// </summary>
		event EventHandler Scroll;
	
		/// <summary>
		/// Getter/Setter für den maximal möglichen Scrollbar-Wert
		/// </summary>
		int Maximum { get; set; }

		/// <summary>
		/// Getter/Setter für den minimal möglichen Scrollbar-Wert
		/// </summary>
		int Minimum { get; set; }

		/// <summary>
		/// Getter/Setter für den aktuellen Scrollbar-Wert
		/// </summary>
		int Value { get; set; }

		/// <summary>
		/// Getter/Setter für den Scrollbar-Schritt der Up- und Down-Pfeile (affektiert auch ggf. Cursor-Tasten)
		/// </summary>
		int SmallChange { get; set; }

		/// <summary>
		/// Getter/Setter für den Scrollbar-Schritt der PageUp- und PageDown-Buttons bzw. PageUp- und PageDown-Tasten
		/// </summary>
		int LargeChange { get; set; }

		/// <summary>
		/// Getter/Setter für die Breite (bei vertikalem Scrollbalken)
		/// </summary>
		int Width { get; set; }
		
		/// <summary>
		/// Getter/Setter für die Höhe (bei horizontalem Scrollbalken)
		/// </summary>
		int Height { get; set; }

		/// <summary>
		/// Getter/Setter, ob der Scrollbalken sichtbar ist
		/// </summary>
		bool Visible { get; set; }

		/// <summary>
		/// Getter für das Control, an welches der Scrollbalken gebunden ist
		/// </summary>
		Control Control { get; }
	}
}
