namespace de.syriRia.PatListClient
{
	public static class Utility
	{
		/// <summary>
		/// Datumszahl der Datenbank als Benutzertext, umgewandelt durch DBFORMAT des Front-Ends ("" für 0).
		/// </summary>
		public static string GetUserDate(int datumZahl)
		{
			return (string)new garviLin.DBFORMAT().DB_BEN_Format(datumZahl, garviLin.dbDatenArt.mdldatum);
		}
	}
}
