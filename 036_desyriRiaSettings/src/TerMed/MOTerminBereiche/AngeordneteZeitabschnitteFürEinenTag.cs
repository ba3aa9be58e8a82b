using System;
using System.Collections.Generic;

namespace de.syriRia.Settings.TerMed.MOTerminBereiche
{
  /// <summary>
  /// Geordnete Liste von den in einem Tag vorliegenden Zeitabschnitten. (Belegungen)
  /// Über die Funktion GibLücken liefert man die Lücken, die noch frei für einen neuen Termin sind.
  /// </summary>
  public class AngeordneteZeitabschnitteFürEinenTag : SortedDictionary<DateTime, Zeitabschnitt>
  {
    public DateTime Datum { get; private set; }

    private AngeordneteZeitabschnitteFürEinenTag(DateTime datum)
    {
      Datum = datum;
    }

    /// <summary>
    /// Assumes every calendar has DtStart and DtEnd; a missing one throws. Entries are not filtered
    /// by tag.
    /// </summary>
    public static AngeordneteZeitabschnitteFürEinenTag GibAngeordneteTerMedEventsFürEinenTag(DateTime tag, List<TerMed.TerMedCalendar> calendars)
    {
      var inst = new AngeordneteZeitabschnitteFürEinenTag(tag);
      foreach (var calendar in calendars)
      {
        inst.AddItem(calendar.DtStart.Date, calendar.DtEnd.Date);
      }
      return inst;
    }

    /// <summary>
    /// Keyed by start only: a second entry with the same start is dropped even if its end differs.
    /// </summary>
    public void AddItem(DateTime dtStart, DateTime dtEnd)
    {
      if (!this.ContainsKey(dtStart))
      {
        this.Add(dtStart, new Zeitabschnitt(dtStart, dtEnd));
      }
    }

    /// <summary>
    /// Liefert die von den Belegungen nicht belegten Zeitabschnitte, die ein neuer Termin verwenden kann.
    /// Der Bereich des Datums, der dem Konstruktor übergeben wurde, bildet dabei die Grenze, an der
    /// die freie Zeit endet. Man gibt damit die bei einer Synchronisation in Frage kommenden frein Bereiche
    /// vor.
    /// </summary>
    /// <param name="inFrageKommenderBereich">Bereich für den die freien Lücken ermittelt werden.</param>
    /// <returns>Freie Lücken innerhalb eines Tages.</returns>
    public List<Zeitabschnitt> GibLücken(Zeitabschnitt inFrageKommenderBereich)
    {
      var zeitAbschnitte = new List<Zeitabschnitt>();

      // With no bookings the whole requested range is free, even past the day.
      if (this.Count == 0)
      {
        zeitAbschnitte.Add(inFrageKommenderBereich);
      }
      else
      {
        var freieZeiten = GibLückenFürGanzenTag();
        foreach (var zeitAbschnitt in freieZeiten)
        {
          // Keeps only gaps overlapping the range and clips them. Example: range 08:00-12:00, gap
          // 11:00-14:00 gives 11:00-12:00.
          if (inFrageKommenderBereich.Bis > zeitAbschnitt.Von && inFrageKommenderBereich.Von < zeitAbschnitt.Bis)
          {
            var von = zeitAbschnitt.Von < inFrageKommenderBereich.Von ? inFrageKommenderBereich.Von : zeitAbschnitt.Von;
            var bis = zeitAbschnitt.Bis > inFrageKommenderBereich.Bis ? inFrageKommenderBereich.Bis : zeitAbschnitt.Bis;
            zeitAbschnitte.Add(new Zeitabschnitt(von, bis));
          }
        }
      }
      return zeitAbschnitte;
    }

    /// <summary>
    /// Liefert die Lücken, die die Belegungen im Ganzen Tag freilassen. Bei einer Synchronisation wird die Funktion nicht verwendet,
    /// da z.B. von 08:00 bis 09:00 eine Lücke entsteht, während von 09:00 bis 11:00 belegt ist. Die Dauer eines in Frage kommenden
    /// Freien Zeitraums wird vom Administrative Client im Einstellungsdialog festgelegt. Bei einer Synchronisation von "freien" Zeiten
    /// werden nur Zeiten ab Heute bis zum Datum "Bis" an TerMed gesendet.
    /// </summary>
    private List<Zeitabschnitt> GibLückenFürGanzenTag()
    {
      var zeitAbschnitte = new List<Zeitabschnitt>();

      // Day bounds are midnight to the next midnight; Datum's time part is ignored.
      var anfangInDesTagesDemGezeichnetWerdenSoll = new DateTime(Datum.Year, Datum.Month, Datum.Day);
      var endeDesTagesDemGezeichnetWerdenSoll = anfangInDesTagesDemGezeichnetWerdenSoll.AddDays(1);

      int iter = 0;
      Zeitabschnitt letzterBereichDemAppInfoGezogenWurde = null;
      foreach (var kvp in this)
      {
        Zeitabschnitt appInfoProxy = kvp.Value;

        // Im ersten Schleifendurchlauf, ist die erste Lücke zwischen dem Anfang des Tages und dem Beginn des ersten Termins zu beachten.
        if (iter == 0)
        {
          if (appInfoProxy.Von > anfangInDesTagesDemGezeichnetWerdenSoll)
          {
            zeitAbschnitte.Add(new Zeitabschnitt(anfangInDesTagesDemGezeichnetWerdenSoll, appInfoProxy.Von));
          }
        }
        else
        {
          // Compared with the entry that ends latest so far, so time still occupied by an earlier
          // entry is not counted as free.
          if (appInfoProxy.Von > letzterBereichDemAppInfoGezogenWurde.Bis)
          {
            zeitAbschnitte.Add(new Zeitabschnitt(letzterBereichDemAppInfoGezogenWurde.Bis, appInfoProxy.Von));
          }
        }

        if (letzterBereichDemAppInfoGezogenWurde == null || appInfoProxy.Bis > letzterBereichDemAppInfoGezogenWurde.Bis)
        {
          letzterBereichDemAppInfoGezogenWurde = appInfoProxy;
        }

        // Im letzten Schleifendurchlauf, ist die letzte Lücke zwischen dem Ende des Termins und dem Ende des Tages zu beachten.
        if (iter == this.Count - 1)
        {
          // The last gap starts at the latest end of all entries. An entry past midnight leaves
          // no closing gap.
          if (letzterBereichDemAppInfoGezogenWurde.Bis < endeDesTagesDemGezeichnetWerdenSoll)
          {
            zeitAbschnitte.Add(new Zeitabschnitt(letzterBereichDemAppInfoGezogenWurde.Bis, endeDesTagesDemGezeichnetWerdenSoll));
          }
        }
        iter++;
      }
      return zeitAbschnitte;
    }
  }
}
