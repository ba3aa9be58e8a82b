/*
 * Bundles a connection string and a matching configuration into one object whose values are fixed
 * at construction.
 */
using de.syriRia.Terminplaner.Terminland;

namespace de.syriRia.Terminplaner.TerMed.ThreadParams
{
    public class FreieZeitenÜbermittelnManuellParams
    {
        public string SQLConnectionString { get; private set; }
        public OnlineMatchingCFG MatchingCFG { get; private set; }

        public FreieZeitenÜbermittelnManuellParams(string sqlConnectionString, OnlineMatchingCFG matchingCFG)
        {
            SQLConnectionString = sqlConnectionString;
            MatchingCFG = matchingCFG;
        }
    }
}
