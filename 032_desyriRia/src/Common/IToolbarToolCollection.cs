using System.Drawing;

namespace de.syriRia.Common
{
	public interface IToolbarToolCollection
	{
		#region Methoden
		#region OnEventHandling

		/// <summary>
		/// Der Aufruf erfolgt wenn Schaltflaechen ungueltig sind
		/// </summary>
		void OnInvalidate(ToolInvalidateEventArgs e);

		/// <summary>
		/// Der Aufruf erfolgt vor der Aenderung eines Wertes
		/// </summary>
		void OnValueChanging(ValueChangingEventArgs e);

		/// <summary>
		/// Der Aufruf erfolgt nach der Aenderung eines Wertes
		/// </summary>
		void OnValueChanged(ValueChangedEventArgs e);

		/// <summary>
		/// Called once a tool has been clicked; the change notifications above come in pairs,
		/// Changing before Changed.
		/// </summary>
		void OnClicked(ToolbarToolEventArgs e);

		#endregion OnEventHandling ***

		#endregion Methoden ***

		#region Eigenschaften

		/// <summary>
		/// Location and size of the collection, against which DrawWithOffset places the tools.
		/// </summary>
		Point	Location { get; }

		Size	Size { get; }

		#endregion Eigenschaften ***
	}
}
