/*
 * Plain settable record behind IclPersonModel with no logic. It mixes DateTime values (LastLogin,
 * LastLogout) with int dates (GeburtsDatum, giltab, giltbis), and keeps ids and nested models side
 * by side without syncing them.
 */
using System;

namespace de.syriRia.Settings.ModelClasses
{
    public class clPersonModel : IclPersonModel
    {
        #region Properties

        public string LoginName { get; set; }
        public string Kennwort { get; set; }
        public bool SuperUser { get; set; }
        public bool Statistik { get; set; }
        public bool Wizard { get; set; }
        public bool PersonalAusnahmen { get; set; }
        public int TerminVergabe { get; set; }
        public bool Berichtswesen { get; set; }
        public bool Restore { get; set; }
        public bool MVZSuperUser { get; set; }
        /// <summary>
        /// LastLogin and LastLogout stay DateTime.MinValue until assigned, unlike the int date
        /// fields, which default to 0.
        /// </summary>
        public DateTime LastLogin { get; set; }
        public DateTime LastLogout { get; set; }
        public bool NurVerWaltung { get; set; }
        public int StartPraxis { get; set; }
        public bool AnlagePraxisPatient { get; set; }
        public bool AnlageMVZPatient { get; set; }
        public string MVZIdent { get; set; }
        public bool NameIstFirma { get; set; }
        public bool geloescht { get; set; }
        public int GeburtsDatum { get; set; }
        public int giltbis { get; set; }
        public int giltab { get; set; }
        public IclAusfuehrungModel Ausfuehrung { get; set; }
        public string Handy { get; set; }
        public string email { get; set; }
        public string TabellenName { get; set; }
        public string Telefon { get; set; }
        public string Strasse { get; set; }
        public string Beruf { get; set; }
        public string Titel { get; set; }
        public string Vorname { get; set; }
        public int AusfuehrungPointer { get; set; }
        public int PersonenId { get; set; }
        public string PersonenName { get; set; }
        /// <summary>
        /// OrtId and WohnOrt are independent, as are AusfuehrungPointer and Ausfuehrung; setting
        /// one leaves the other unchanged.
        /// </summary>
        public int OrtId { get; set; }
        public IclOrtModel WohnOrt { get; set; }
        public string KurzText { get; set; }

        #endregion Properties
    }
}
