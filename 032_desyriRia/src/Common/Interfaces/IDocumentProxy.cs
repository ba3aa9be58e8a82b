namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Erweitert die Grundschnittstelle um Mehrfarb-Funktionen wie VOI.
	/// </summary>
	public interface IDocumentProxy : IDocumentBaseProxy
	{
		/// <summary>
		/// Number of VOI entries; SetVOIAt takes an index below VOICount.
		/// </summary>
		int VOICount { get; }

		int VOIIndex { get; }

		void SetVOIAt(int index);

		/// <summary>
		/// Sets the window centre and width directly.
		/// </summary>
		void SetVOI(double center, double width);

		/// <summary>
		/// Setzt delta Werte.
		/// </summary>
		/// <param name="deltaCenter">Delta Mitte.</param>
		/// <param name="deltaWidth">Delta Breite</param>
		void SetVOIDelta(double deltaCenter, double deltaWidth);

		/// <summary>
		/// Window values now in use, changed through the SetVOI methods.
		/// </summary>
		double WindowCenter { get;  }

		double WindowWidth { get;  }
	}
}
