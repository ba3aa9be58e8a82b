using System;
using de.syriRia.Settings.TerMed;

namespace de.syriRia.Settings.Terminland
{
  /// <summary>
  /// Stellt eine gekapselte Struktur bereit in der die empfangenen und unserem Termin-Format konvertierten Termine abgelegt werden
  /// können. Diese Struktur wird beim Mappen der Termine ausgefüllt.
  /// </summary>
  public class TLTerminWrapper
  {
    // Patient 
    public string PatientTitle { get; set; }
    public string PatientVorname { get; set; }
    public string PatientName { get; set; }
    public DateTime PatientGebDat { get; set; }
    /// <summary>
    /// Generiert wird die Zeichenkette "ShortDate" im DateTime Member des Patienten
    /// </summary>
    public string PatientGebDatString
    {
      // Uses the current culture, so the text differs between machines; not suited for parsing
      // back.
      get { return PatientGebDat.ToShortDateString(); }
    }
    public string PatientAddress { get; set; }
    public string PatientPLZ { get; set; }
    public string PatientOrt { get; set; }
    public string PatientTelefon { get; set; }
    public string PatientMobile { get; set; }
    public string PatientEmail { get; set; }
    public string PatientVersicherung { get; set; }
    public bool PatientNeu { get; set; }

    // Termin  
    public string KalenderName { get; set; }
    public string KalenderSourceID { get; set; }
    public int BehandlerID_MO { get; set; }
    /// <summary>
    /// ID vom Terminland-Termin beinhaltet auch ob es sich um einen Termin oder Abwesenheit handelt.
    /// ID vom MO-Termin wird erst nach dem Einfügen in Datenbank erzeugt 
    /// </summary>
    public TLTerminIDMapping TerminID { get; set; }
    public DateTime TerminStart { get; set; }
    /// <summary>
    /// Generiert wird die Zeichenkette "ShortDateShortTime" im DateTime Member des Termins
    /// </summary>
    public string TerminStartString
    {
      // Date and time use the current culture, joined by one space.
      get { return string.Format("{0} {1}", TerminStart.ToShortDateString(), TerminStart.ToShortTimeString()); }
    }

    public DateTime TerminEnde { get; set; }
    /// <summary>
    /// Generiert wird die Zeichenkette "ShortDateShortTime" im DateTime Member des Termins
    /// </summary>
    public string TerminEndeString
    {
      get { return string.Format("{0} {1}", TerminEnde.ToShortDateString(), TerminEnde.ToShortTimeString()); }
    }
    public string TerminKommentar { get; set; }
    public TLTerminCommand TerminCommand { get; set; }
    public string TerminMethode { get; set; }
    public string TerminMethodeSourceID { get; set; }
    public int MethodeID_MO { get; set; }
    public TLTerminStatus TerminStatus { get; set; }
    public CalDavStatus CaldavStatus { get; set; }
    public bool TerminBlock { get; set; }
    /// <summary>
    /// Kommentar in Terminland zum Termin
    /// </summary>
    public string Comment { get; set; }
    /// <summary>
    /// MO-Feld kann nicht mit der Client-Zeit gefüllt werden. An der Stelle greift das Feld TerminLetzteAenderung
    /// im MO-ObjectProxy für Belegungsobjekte nicht. Das Administrative Modul kann direkt auf die Tabelle in der Datenbank schreiben.
    /// </summary>
    public DateTime ErstelltAm { get; set; }
    /// <summary>
    /// Vom Anwender gesetztes Flag, über das die Anwedung beim Mappen angewiesen wird, den
    /// TLTerminWrapper zu Ignorieren. Dies Flag in MO-Client setzen hat keinerlei Einfluss
    /// im Terminland, oder umgekehrt.
    /// </summary>
    public bool IgnoreIt { get; set; }
  }

  /// <summary>
  /// Read-only snapshot: the list is copied to an array, so later changes to the list are not seen.
  /// </summary>
  public class TLTerminWrapperArray
  {
    private TLTerminWrapper[] mTLTerminItems;

    public TLTerminWrapperArray(System.Collections.Generic.List<TLTerminWrapper> termine)
    {
      mTLTerminItems = termine.ToArray();
    }

    /// <summary>
    /// Throws for an index outside 0 to Count - 1.
    /// </summary>
    public TLTerminWrapper GetTermin(int index)
    {
      return mTLTerminItems[index];
    }

    public int Count
    {
      get { return mTLTerminItems.Length; }
    }
  }
}
