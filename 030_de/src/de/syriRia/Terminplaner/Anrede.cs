using System;

namespace de.syriRia.Terminplaner
{
    /// <summary>
    /// Die Anreden einer Vorlage (SMS, E-Mail), nach dem Geschlecht des Patienten gewählt.
    /// </summary>
    [Serializable]
    public class Anrede
    {
        public string AnredeWeiblich { get; set; }
        public string AnredeMaennlich { get; set; }
        public string AnredeNeutral { get; set; }

        public Anrede()
        {
        }

        public Anrede(string weiblich, string maennlich, string neutral)
        {
            AnredeWeiblich = weiblich;
            AnredeMaennlich = maennlich;
            AnredeNeutral = neutral;
        }
    }
}
