namespace de.syriRia.Settings
{
    /// <summary>
    /// User and computer that hold a settings lock; the empty pair means nobody.
    /// </summary>
    public class BenutzerUndRechner
    {
        public string Benutzer { get; private set; }
        public string Rechner { get; private set; }

        public BenutzerUndRechner() : this("", "")
        {
        }

        public BenutzerUndRechner(string benutzer, string rechner)
        {
            Benutzer = benutzer;
            Rechner = rechner;
        }
    }
}
