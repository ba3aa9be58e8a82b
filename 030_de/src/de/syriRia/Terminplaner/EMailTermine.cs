using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using de.syriRia.Settings;

namespace de.syriRia.Terminplaner
{
    /// <summary>
    /// Ein Termin, wie er in der E-Mail an den Patienten und in ihrem iCal-Anhang steht.
    /// </summary>
    public class EMailTermin
    {
        public int BelegteTermineID { get; set; }
        public DateTime DateBegin { get; set; }
        public DateTime DateEnd { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Die Termine einer E-Mail.
    /// </summary>
    public class EMailTermine : List<EMailTermin>
    {
        /// <summary>
        /// Die belegten Termine mit Beginn, Ende und dem Namen ihrer Methode als Beschreibung.
        /// </summary>
        public static EMailTermine FromBelegteTermine(List<dalvoTo.clBelegteTermine> belegteTermine, SqlConnection sqlConnection)
        {
            var result = new EMailTermine();
            foreach (var termin in belegteTermine)
            {
                string methode = "";
                using (var cmd = new SqlCommand("select Name from Methoden where MethodeID = @id", sqlConnection))
                {
                    cmd.Parameters.AddWithValue("@id", termin.MethodeID);
                    methode = Convert.ToString(cmd.ExecuteScalar()) ?? "";
                }
                result.Add(new EMailTermin
                {
                    BelegteTermineID = termin.BelegteTermineID,
                    DateBegin = DB_BEN_Utility.GetDateTimeMitUhrzeit(termin.Datum, termin.GesamtVon),
                    DateEnd = DB_BEN_Utility.GetDateTimeMitUhrzeit(termin.Datum, termin.GesamtBis),
                    Description = methode
                });
            }
            return result;
        }
    }

    /// <summary>
    /// Name und Anschrift der Praxis für E-Mail und iCal.
    /// </summary>
    public class MyPraxisInfo
    {
        public string Name { get; set; } = "";
        public string Street { get; set; } = "";
        public string ZIPCode { get; set; } = "";
        public string City { get; set; } = "";
    }

    /// <summary>
    /// Vorlage der Termin-E-Mail; Platzhalter in eckigen Klammern (Platzhalter-Enum).
    /// </summary>
    [Serializable]
    public class EMailVorlage
    {
        public Anrede Anrede { get; set; }
        public string Betreff { get; set; }
        public string Text { get; set; }

        public static EMailVorlage Default => new EMailVorlage
        {
            Anrede = new Anrede("Sehr geehrte Frau [PatientName]", "Sehr geehrter Herr [PatientName]", "Sehr geehrte(r) [PatientName]"),
            Betreff = "Ihre Termine in der Praxis [PraxisName]",
            Text = "[Anrede],\r\n\r\nwir bestätigen Ihnen folgende Termine:\r\n\r\n[Terminliste]\r\n\r\nMit freundlichen Grüßen\r\n[PraxisName]"
        };
    }

    /// <summary>
    /// Der E-Mail-Report, den der Web-Service als JSON liefert.
    /// </summary>
    public class EMailReportData
    {
        public string[] Data { get; set; }
    }
}
