using System;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace de.syriRia.Common.Design
{
	/// <summary>
	/// Delegiert an den Designhost
	/// </summary>
	public interface ISettingsService
	{
		/// <summary>
		/// Erlaubt z.B. die Instanzierung von Dialogform aus Editoren heraus.
		/// </summary>
		/// <param name="type">Tatsächliche Laufzeittyp des zu erzeugenden Dialogs.</param>
		/// <returns></returns>
		object CreateInstance(Type type);

		/// <summary>
		/// Erlaubt die Abfrage von Designerinformationen.
		/// </summary>
		/// <param name="tag">Gewünschtes Schlüsselwort.</param>
		/// <returns></returns>
		object GetInformation(string tag);
	}
}
