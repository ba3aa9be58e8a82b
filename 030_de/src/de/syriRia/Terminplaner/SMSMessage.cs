/*
 * Builds SMS text from a template (SMSVorlage) by replacing bracketed tokens, formed from each
 * SMSPlatzhalter key, with appointment, patient and practice values. CreateTerminErinnerung fills
 * the reminder placeholders and queries the open connection for the method name and, for "K"
 * methods, the date and time. CreatePatientenAufrufSMS needs no database and returns only the
 * finished text. Both fill a placeholder-to-value dictionary that GetReplacementString applies to
 * the template text.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using de.syriRia.Settings;
using dalvoTo;

namespace de.syriRia.Terminplaner
{
    public class SMSMessage
    {
        private SMSTermin mSMSTermin;
        private string mText;
        private clPraxisNeu mPraxisInfo;

        public string Text { get => mText; set => mText = value; }

        /// <summary>
        /// Leaves the practice null; only the patient-call path uses it, and that path never reads
        /// mPraxisInfo.
        /// </summary>
        private SMSMessage(SMSTermin termin) : this(termin, null) { }

        private SMSMessage(SMSTermin termin, clPraxisNeu praxis)
        {
            mSMSTermin = termin;
            mPraxisInfo = praxis;
        }

        public static SMSMessage CreateTerminErinnerung(SqlConnection sqlConn, SMSTermin termin, clPraxisNeu praxis)
        {
            SMSMessage sMS = new SMSMessage(termin, praxis);
            // Uses the template from SMSVorlagenFactory.GetOrCreateSMSVorlage.
            sMS.CreateFromVorlage(sqlConn, SMSVorlagenFactory.GetOrCreateSMSVorlage());
            return sMS;
        }

        public static string CreatePatientenAufrufSMS(SMSTermin termin, string raum, string beschreibung)
        {
            SMSVorlage vorlage = SMSVorlagenFactory.GetOrCreateSMSPatAufrufVorlage();
            SMSMessage sMS = new SMSMessage(termin);
            sMS.CreatePatAufrufFromVorlage(vorlage, raum, beschreibung);
            // Only the text leaves this method; the SMSMessage object is discarded.
            return sMS.Text;
        }

        private void CreateFromVorlage(SqlConnection sqlConn, SMSVorlage vorlage)
        {
            // Dictionary.Add throws on a duplicate key, so each placeholder may be added only
            // once, including inside GibDatumUhrzeit.
            Dictionary<SMSPlatzhalter, string> replacements = new Dictionary<SMSPlatzhalter, string>();
            string anrede = GibAnrede(vorlage);
            // Runs a query, so sqlConn must be open and must have no other open reader.
            string methodenName = GibMethodenName(sqlConn);
            replacements.Add(SMSPlatzhalter.Anrede, anrede);
            replacements.Add(SMSPlatzhalter.Patname, mSMSTermin.Empfänger.Person.Name);
            replacements.Add(SMSPlatzhalter.Methode, methodenName);
            // mPraxisInfo is dereferenced here, so the reminder path needs a non-null practice.
            replacements.Add(SMSPlatzhalter.Praxis, mPraxisInfo.PraxisName);

            GibDatumUhrzeit(sqlConn, replacements);

            // "Keiner" fills the note slot so the sentence still reads when the appointment has no
            // note.
            string notiz = "Keiner";
            if (!string.IsNullOrEmpty(mSMSTermin.TerminData.Notiz))
            {
                notiz = mSMSTermin.TerminData.Notiz;
            }
            replacements.Add(SMSPlatzhalter.Notiz, notiz);
            mText = GetReplacementString(vorlage.Text, replacements);
        }

        private void CreatePatAufrufFromVorlage(SMSVorlage vorlage, string raum, string beschreibung)
        {
            Dictionary<SMSPlatzhalter, string> replacements = new Dictionary<SMSPlatzhalter, string>();
            string anrede = GibAnrede(vorlage);
            replacements.Add(SMSPlatzhalter.Anrede, anrede);
            replacements.Add(SMSPlatzhalter.Patname, mSMSTermin.Empfänger.Person.Name);
            replacements.Add(SMSPlatzhalter.Raum, raum);
            // Example: "Labor" becomes " (Labor)", so the text ends "...zu kommen (Labor)."; an
            // empty description adds nothing.
            string besch = string.IsNullOrEmpty(beschreibung) ? string.Empty : " (" + beschreibung + ")";
            replacements.Add(SMSPlatzhalter.Beschreibung, besch);
            mText = GetReplacementString(vorlage.Text, replacements);
        }

        private void GibDatumUhrzeit(SqlConnection sqlConn, Dictionary<SMSPlatzhalter, string> replacements)
        {
            // Both values stay 0 when the queried columns are NULL.
            int intDatum = 0;
            int intUhrzeit = 0;
            if (mSMSTermin.TerminData.MethodeArt == "K")
            {
                // bei KO-Methoden hat der Bel-Termin die falsche Uhrzeit, hole die korrekte Uhrzeit:
                string selStmt = string.Format("select Datum, GesamtVon from BelTermineMaster where Flag = {0} order by Datum, GesamtVon", mSMSTermin.TerminData.KombiFlag);
                // Takes the earliest row sharing the KombiFlag, ordered by Datum and then
                // GesamtVon.
                using (SqlCommand sqlCmd = new SqlCommand(selStmt, sqlConn))
                {
                    using (SqlDataReader rdr = sqlCmd.ExecuteReader())
                    {
                        int i = -1;
                        rdr.Read();
                        if (!rdr.IsDBNull(++i))
                        {
                            intDatum = rdr.GetInt32(i);
                        }
                        if (!rdr.IsDBNull(++i))
                        {
                            // GetInt16 expects GesamtVon to be stored as a smallint.
                            intUhrzeit = rdr.GetInt16(i);
                        }
                    }
                }
            }
            else
            {
                // für alle anderen Methoden kann die Uhrzeit aus der Belegung genommen werden
                intDatum = mSMSTermin.TerminData.Datum;
                intUhrzeit = mSMSTermin.TerminData.Uhrzeit;
            }

            // Converts the database integer date and time into user-facing strings.
            string strDatum = DB_BEN_Utility.GetUserDate(intDatum);
            string strUhrzeit = DB_BEN_Utility.GetUserDate(intUhrzeit, DB_BEN_Utility.DBDatenArt.Zeit);
            replacements.Add(SMSPlatzhalter.Datum, strDatum);
            replacements.Add(SMSPlatzhalter.Uhrzeit, strUhrzeit);
        }

        private string GibMethodenName(SqlConnection sqlConn)
        {
            // Fallback text, for example "Methode ID 42", when the Name column is NULL.
            string methodenName = string.Format("Methode ID {0}", mSMSTermin.TerminData.MethodeID);
            string selStmt = "";
            // For "K" methods the name comes from MethodeMaster instead of MethodeID.
            if (mSMSTermin.TerminData.MethodeArt == "K")
            {
                // wenn es sich um eine KO-Methode handelt, den Master-Methoden-Namen nehmen
                selStmt = string.Format("select Name from Methoden where MethodenId = {0}", mSMSTermin.TerminData.MethodeMaster);
            }
            else
            {
                selStmt = string.Format("select Name from Methoden where MethodenId = {0}", mSMSTermin.TerminData.MethodeID);
            }
            using (SqlCommand sqlCmd = new SqlCommand(selStmt, sqlConn))
            {
                using (SqlDataReader rdr = sqlCmd.ExecuteReader())
                {
                    rdr.Read();
                    int i = -1;
                    if (!rdr.IsDBNull(++i))
                    {
                        methodenName = rdr.GetString(i);
                    }
                }
            }
            return methodenName;
        }

        private string GibAnrede(SMSVorlage vorlage)
        {
            string gender = mSMSTermin.Empfänger.Person.Geschlecht;
            return SMSVorlagenFactory.GibAnrede(vorlage, gender);
        }

        private string GetReplacementString(string template, Dictionary<SMSPlatzhalter, string> replacements)
        {
            string result = template;
            foreach (KeyValuePair<SMSPlatzhalter, string> curPair in replacements)
            {
                // Each key becomes "[Key]", and every occurrence is replaced; tokens missing from
                // the dictionary stay in the text unchanged.
                string searchKey = string.Format("[{0}]", curPair.Key);
                result = result.Replace(searchKey, curPair.Value);
            }
            return result;
        }
    }
}
