/*
 * Decides, for each appointment, whether an automatic reminder goes out.
 */
namespace de.syriRia.Terminplaner
{
    public static class SMSUtility
    {
        public static bool SollSMSVersendetWerden(de.syriRia.Settings.SMSSettings settings, SMSTermin termin)
        {
            bool versendeSMS = false;
            if (settings.TerminErinnerungsSMSVersenden)
            {
                // Needs reminders enabled and a mobile number; the opt-out flag or the sent marker
                // overrides both.
                versendeSMS = !string.IsNullOrEmpty(termin.Empfänger.Mobilnummer);
                if (termin.KeineSMSVersenden || termin.SMSWurdeBereitsVersendet)
                {   // SMS-Versand abgeschaltet ...
                    versendeSMS = false;
                }
            }
            return versendeSMS;
        }
    }
}
