/*
 * Read-only view of one booked appointment for the waiting-room list. Every property reads
 * straight from the wrapped appointment on each access, so the values follow that object rather
 * than a snapshot. A time value greater than 0 counts as set, and the boolean properties use this
 * rule to express arrival, treatment start and treatment end.
 */
using de.syriRia.Settings;
using de.syriRia.Settings.ModelClasses;
using System;

namespace de.syriria.VB.WartezimmerControl.DataLayer
{
    public class WartezimmerItemModel
    {
        private IclBelegteTermineModel Termin { get; set; }

        public int PatId
        {
            get { return Termin.PatientenId; }
        }

        public int EndeBehandlung
        {
            get { return Termin.EndeBehandlung; }
        }

        public int GesamtVon
        {
            get { return Termin.GesamtVon; }
        }

        public int BelegteTermineID
        {
            get { return Termin.BelegteTermineID; }
        }

        public bool AnkunftBestätigt
        {
            get { return Termin.Ankunft > 0; }
        }

        public bool BehandlungBegonnen
        {
            get { return Termin.BelNewTerminMaster.BeginnBehandlung > 0; }
        }

        public bool Abgebrochen
        {
            get { return Termin.Abbruch; }
        }

        /// <summary>
        /// Looks only at EndeBehandlung, whereas Beendet also counts an aborted appointment as
        /// finished.
        /// </summary>
        public bool BehandlungAbgeschlossen
        {
            get { return EndeBehandlung > 0; }
        }

        public bool Beendet
        {
            get { return Termin.EndeBehandlung > 0 || Abgebrochen; }
        }

        public bool PatHasMobile
        {
            get { return !String.IsNullOrEmpty(Termin.Patient.Handy); }
        }

        /// <summary>
        /// Stored as an int on the master record and cast without a check, so an undefined number
        /// yields an enum value with no name.
        /// </summary>
        public CheckInModus CheckInModus
        {
            get { return (CheckInModus)Termin.BelNewTerminMaster.CheckInModus; }
        }

        public AufrufModus AufrufModus
        {
            get { return (AufrufModus)Termin.BelNewTerminMaster.AufrufModus; }
        }

        public int RaumIdOriginal
        {
            get { return Termin.RaumID; }
        }

        public int EndePraxis
        {
            get { return Termin.BelNewTerminMaster.EndePraxis; }
        }


        public WartezimmerItemModel(IclBelegteTermineModel termin)
        {
            Termin = termin;
        }
    }
}
