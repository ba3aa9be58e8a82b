namespace de.syriRia.Settings
{
    /// <summary>
    /// How online appointments are taken over; the number is stored as text in OnlineTerminModus.
    /// </summary>
    public enum OnlineTerminvergabeModus
    {
        Uebertragen = 0
    }

    /// <summary>
    /// The row of OnlineTerminvergabeSettings (see OnlineTerminvergabeSettingsHelper): the mode as number text,
    /// the manual flag as "0"/"1", the time difference in hours as text.
    /// </summary>
    public class OnlineTerminOptions
    {
        public string RechnerName { get; set; }
        public string OnlineTerminModus { get; set; }
        public string OnlineTerminManuell { get; set; }
        public string OnlineTerminZeitDifferenz { get; set; }
        public int OnlineTerminBelegungWochen { get; set; }
        public bool OnlineTermineAutomatischBelegen { get; set; }
        public int SynchronisierungsIntervallMinuten { get; set; }

        /// <summary>
        /// The mode as enum; text that is no number means NichtAktiv.
        /// </summary>
        public global::de.syriRia.Settings.OnlineTerminModus OnlineTerminModusInt
        {
            get
            {
                int modus;
                int.TryParse(OnlineTerminModus, out modus);
                return (global::de.syriRia.Settings.OnlineTerminModus)modus;
            }
        }

        public OnlineTerminOptions()
        {
        }
    }
}
