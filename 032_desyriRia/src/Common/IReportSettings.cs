using System;

namespace de.syriRia.Common
{
	/// <summary>
	/// Schnittstelle für die Einstellungen, die ein Bericht hat
	/// </summary>
	public interface IReportSettings : ICloneable
	{
		/// <summary>
		/// Zeigt, ob die Presentation (stellvertretend für System.Windows.Forms.View sein kann:
		/// <see cref="ListPresentation.Details" /> und <see cref="ListPresentation.Icon" />)
		/// bzw. <see cref="ListPresentation.List" /> (alternativ <see cref="System.Windows.Forms.View.List" />)
		/// gesetzt ist
		/// </summary>
		ListPresentation Presentation { get; }

		/// <summary>
		/// Bestimmt, ob der Bericht im Querformat zu drucken ist; <c>TRUE</c> steht für <see cref="PaperOrientation.Landscape" />;
		/// <c>FALSE</c> für <see cref="PaperOrientation.Portrait" />
		/// </summary>
		bool Landscape { get; set; }
	}
}
