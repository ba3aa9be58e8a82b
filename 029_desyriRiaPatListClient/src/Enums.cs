using System.Runtime.InteropServices;

namespace de.syriRia.PatListClient
{
	/// <summary>
	/// Spalten der Listen. Die Namen gehen als Text an den Server (Sortierspalte), der sie in seine gleichnamige
	/// Aufzählung zurückliest; COL_STAAT ist nur Anzeigespalte der Ortliste und wird nie gesendet.
	/// </summary>
	[ComVisible(true)]
	public enum ColumnKeys
	{
		COL_NAME = 0,
		COL_GIVENNAME = 1,
		COL_BIRTH = 2,
		COL_ID = 3,
		COL_EXTID = 4,
		COL_STATUS = 5,
		COL_ZIPCODE = 6,
		COL_AREACODE = 7,
		COL_STAAT = 8,
	}

	/// <summary>
	/// Zugangsmodus der Liste; in den beiden F2-Modi wählt der MVZ-Knopf die eigene Praxis.
	/// </summary>
	[ComVisible(true)]
	public enum ZugangsModeConstant
	{
		Standard = 0,
		PraxisAuswahlmitF2 = 1,
		ZugewiesenePraxismitF2 = 2,
	}

	/// <summary>
	/// Aktion, die der Host nach einem Knopfdruck mit der Liste ausführt.
	/// </summary>
	[ComVisible(true)]
	public enum ListActionCS
	{
		NoAction = 0,
	}

	/// <summary>
	/// Bedeutung des Knopfes Add2: neuer Ort (Ortliste) oder neuer Patient (Patientenliste).
	/// </summary>
	[ComVisible(true)]
	public enum ButtonMeaningConstants
	{
		BtnNewOrt = 0,
		BtnNewPatient = 1,
	}
}
