using System;

namespace de.syriRia.Common
{
	/// <summary>
	/// Schnittstelle für die Einstellungen, die ein Bericht hat
	/// </summary>
	public interface IListViewSettings : ICloneable
	{
		/// <summary>
		/// Zeigt, ob die Presentation (stellvertretend für System.Windows.Forms.View sein kann:
		/// <see cref="ListPresentation.Details" /> und <see cref="ListPresentation.Icon" />)
		/// bzw. <see cref="ListPresentation.List" /> (alternativ <see cref="System.Windows.Forms.View.List" />)
		/// gesetzt ist, oder gesetzt werden kann (<c>set</c>)
		/// </summary>
		ListPresentation Presentation { get; set; }
	}
}
