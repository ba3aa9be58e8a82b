using System;

namespace de.syriRia.Common.Controls
{
	/// <summary>
	/// Art der Spalte
	/// </summary>
	[Flags]
	public enum  ColumnType
	{
		/// <summary>
		/// Normale Spalte
		/// </summary>
		Default       = 0x00,
		/// <summary>
		/// Breite der Spalte dynamisch
		/// </summary>
		ConstantWidth = 0x01,
		/// <summary>
		/// Breite der Spalte fest
		/// </summary>
		FixedWidth    = 0x02,
		/// <summary>
		/// Feld muss gefüllt sein d.h. z.B. Ändern disabled
		/// </summary>
		Mandatory     = 0x04,
		/// <summary>
		/// Spalte interne (nur für MaintenanceProvider wichtig, damit er erkennt,
		/// dass er in dieser Spalte nichts ändern soll...;-)
		/// </summary>
		Internal      = 0x08
	}
}
