namespace de.syriRia.Settings
{
    /// <summary>
    /// Who holds the settings and in which state (SettingsAktion).
    /// </summary>
    public class BenutzerSettingsAktion
    {
        public BenutzerUndRechner BenutzerUndRechner { get; private set; }
        public SettingsAktion Aktion { get; private set; }

        public BenutzerSettingsAktion(BenutzerUndRechner benutzerUndRechner, SettingsAktion aktion)
        {
            BenutzerUndRechner = benutzerUndRechner;
            Aktion = aktion;
        }
    }
}
