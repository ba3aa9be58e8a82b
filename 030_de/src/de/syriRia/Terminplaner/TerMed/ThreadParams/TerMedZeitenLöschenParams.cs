/*
 * Bundles a connection string with an old and a new week count into one object whose values are
 * set once in the constructor and read-only afterwards.
 */
namespace de.syriRia.Terminplaner.TerMed.ThreadParams
{
    public class TerMedZeitenLöschenParams
    {
        public string SQLConnectionString { get; private set; }

        public int BelegungWochenAlt { get; private set; }
        public int BelegungWochenNeu { get; private set; }

        public TerMedZeitenLöschenParams(string sqlConnectionString, int belegungWochenAlt, int belegungWochenNeu)
        {
            SQLConnectionString = sqlConnectionString;
            BelegungWochenAlt = belegungWochenAlt;
            BelegungWochenNeu = belegungWochenNeu;
        }
    }
}
