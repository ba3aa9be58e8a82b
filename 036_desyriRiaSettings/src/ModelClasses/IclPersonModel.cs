/*
 * Settable person record with login data, bool flags, contact strings and two nested models,
 * Ausfuehrung and WohnOrt.
 */
using System;

namespace de.syriRia.Settings.ModelClasses
{
    public interface IclPersonModel
    {
        bool AnlageMVZPatient { get; set; }
        bool AnlagePraxisPatient { get; set; }
        IclAusfuehrungModel Ausfuehrung { get; set; }
        /// <summary>
        /// AusfuehrungPointer and OrtId are ints kept beside the nested Ausfuehrung and WohnOrt
        /// objects, and the interface does not keep them in step.
        /// </summary>
        int AusfuehrungPointer { get; set; }
        bool Berichtswesen { get; set; }
        string Beruf { get; set; }
        string email { get; set; }
        int GeburtsDatum { get; set; }
        bool geloescht { get; set; }
        int giltab { get; set; }
        int giltbis { get; set; }
        string Handy { get; set; }
        string Kennwort { get; set; }
        string KurzText { get; set; }
        /// <summary>
        /// LastLogin and LastLogout are DateTime values, while GeburtsDatum, giltab and giltbis are
        /// ints, so comparing across the two groups needs a conversion.
        /// </summary>
        DateTime LastLogin { get; set; }
        DateTime LastLogout { get; set; }
        string LoginName { get; set; }
        string MVZIdent { get; set; }
        bool MVZSuperUser { get; set; }
        bool NameIstFirma { get; set; }
        bool NurVerWaltung { get; set; }
        int OrtId { get; set; }
        bool PersonalAusnahmen { get; set; }
        int PersonenId { get; set; }
        string PersonenName { get; set; }
        bool Restore { get; set; }
        int StartPraxis { get; set; }
        bool Statistik { get; set; }
        string Strasse { get; set; }
        bool SuperUser { get; set; }
        string TabellenName { get; set; }
        string Telefon { get; set; }
        int TerminVergabe { get; set; }
        string Titel { get; set; }
        string Vorname { get; set; }
        bool Wizard { get; set; }
        IclOrtModel WohnOrt { get; set; }
    }
}
