/*
 * Describes an SMS template as a set of salutations plus text containing bracketed placeholder
 * tokens that SMSMessage replaces, and supplies the default reminder and patient-call templates.
 * Both defaults share the same salutations.
 */
namespace de.syriRia.Terminplaner
{
    using System;

    public class SMSVorlage
    {
        private Anrede mAnrede;
        private string mText;

        public Anrede Anrede { get => mAnrede; set => mAnrede = value; }
        public string Text { get => mText; set => mText = value; }

        /// <summary>
        /// Builds a new Anrede on each access, passing female, male and neutral forms in that
        /// order.
        /// </summary>
        private static Anrede DefaultAnrede
        {
            get
            {
                string strFrau = String.Format("Sehr geehrte Frau");
                string strHerr = String.Format("Sehr geehrter Herr");
                string strFrauHerr = String.Format("Sehr geehrte/r Frau/Herr");
                return new Anrede(strFrau, strHerr, strFrauHerr);
            }
        }

        public static SMSVorlage DefaultErinnerung
        {
            get
            {
                SMSVorlage result = new SMSVorlage();
                result.Anrede = DefaultAnrede;
                // Tokens use the same "[Name]" pattern that SMSMessage.GetReplacementString
                // searches for, so the defaults match its replacements.
                result.Text = string.Format("[{0}] [{1}], Sie haben am [{2}] um [{3}] Uhr einen Termin bei uns ([{4}]). Spezieller Hinweis: [{5}]. Mit freundlichen Grüßen, Ihr Praxis-Team [{6}].",
                                            SMSPlatzhalter.Anrede,
                                            SMSPlatzhalter.Patname,
                                            SMSPlatzhalter.Datum,
                                            SMSPlatzhalter.Uhrzeit,
                                            SMSPlatzhalter.Methode,
                                            SMSPlatzhalter.Notiz,
                                            SMSPlatzhalter.Praxis);
                return result;
            }
        }

        public static SMSVorlage DefaultPatientenAufruf
        {
            get
            {
                SMSVorlage result = new SMSVorlage();
                result.Anrede = DefaultAnrede;
                // The Beschreibung token sits directly before the period because SMSMessage
                // supplies either " (text)" with its own leading space or nothing.
                result.Text = String.Format("[{0}] [{1}], Sie werden gebeten in Raum '[{2}]' zu kommen[{3}].",
                                             SMSPlatzhalter.Anrede,
                                             SMSPlatzhalter.Patname,
                                             SMSPlatzhalter.Raum,
                                             SMSPlatzhalter.Beschreibung);

                return result;
            }
        }
    }
}
