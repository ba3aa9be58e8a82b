namespace de.syriRia.Settings.Esendex
{
    /// <summary>
    /// Diese Klasse enthält die PLUS-Anzahl an verfügbaren Credits, aufgeschlüsselt nach shared credits und Private Credits.
    /// </summary>
    public class RemainingEsendexCreditsInfo
    {
        public string AccountReference { get; private set; }
        public int CreditsShared { get; private set; }
        public int CreditsPrivate { get; private set; }

        /// <summary>
        /// The total is passed in separately and is not computed from the shared and private
        /// credits.
        /// </summary>
        public int CreditsTotal { get; private set; }

        public RemainingEsendexCreditsInfo(string accountReference, int creditsTotal, int creditsShared, int creditsPrivate)
        {
            AccountReference = accountReference;
            CreditsTotal = creditsTotal;
            CreditsShared = creditsShared;
            CreditsPrivate = creditsPrivate;
        }
    }
}
