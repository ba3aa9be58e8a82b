/*
 * Parses the text of one calendar event into a TerMedCalendar. FromCalendarData splits the text
 * into lines and keeps each recognised key as a CalDavLine with its key, first parameter and
 * value. It folds unknown lines into a preceding description. TerMedCalendarFüllen then maps the
 * entries onto properties, converting dates through TimeZoneDate and status and reason through
 * integer parsing with logging.
 */
using System;
using System.Collections.Generic;

namespace de.syriRia.Settings.TerMed
{
  public class TerMedCalendar
  {
    public Version Version { get; private set; }
    public string ProdId { get; set; }
    public string CalScale { get; private set; }
    public string Summary { get; private set; }
    public string PatientId { get; private set; }
    public string DtStamp { get; private set; }
    public TimeZoneDate DtStart { get; private set; }
    public TimeZoneDate DtEnd { get; private set; }
    public TimeZoneDate LastModified { get; private set; }
    public CalDavStatus Status { get; private set; }
    public string Uid { get; private set; }
    public string Surname { get; private set; }
    public string Name { get; private set; }
    public string Gender { get; private set; }
    public string EMail { get; private set; }
    public string Birth { get; private set; }
    public string City { get; private set; }
    public string Zip { get; private set; }
    public string Str { get; private set; }
    public string Tel { get; private set; }
    public string Mob { get; private set; }
    public string Ins { get; private set; }
    public int DoctorsId { get; private set; }
    public int Reason { get; private set; }
    public string Description { get; private set; }
    public string OriginalData { get; private set; }

    /// <summary>
    /// Wenn in einem VEvent Text ein Zeilenumbruch enthalten ist, muss diese mit einem Leerzeichen in die vorhergehende
    /// Zeile hineingesetzt werden.
    /// </summary>
    public static TerMedCalendar FromCalendarData(TerMedCalendarData calendarData, Action<string> Log)
    {
      var cal = new TerMedCalendar();
      cal.OriginalData = calendarData.VEventString;
      cal.DoctorsId = calendarData.UserId;

      // Lines are split only at \n, and the Trim below removes any \r left before it.
      var vEventLines = calendarData.VEventString.Split(new[] { "\n" }, StringSplitOptions.None);

      var vEventItems = new List<CalDavLine>();
      CalDavLine previousItem = null;
      for (int i = 0; i < vEventLines.Length; i++)
      {
        var line = vEventLines[i].Trim();
        // Only the first colon splits key from value, so a value containing colons stays whole,
        // and a line without a colon becomes a key with an empty value.
        int pos = line.IndexOf(':');

        var item = pos >= 0 ? line.Substring(0, pos) : line;
        var val = pos >= 0 ? line.Substring(pos + 1) : "";

        // Sonderbehandlung für das Element DTSTART;TZID=Europe/Berlin:20230623T101500
        string suffix = "";
        // For DTSTART;TZID=Europe/Berlin:… this gives key DTSTART and suffix TZID=Europe/Berlin;
        // only the first parameter is kept, later ones are dropped.
        var elems = item.Split(';');
        if (elems.Length > 1)
        {
          item = elems[0];
          suffix = elems[1];
        }

        // Keys match case-insensitively, but each key is stored in its original case.
        var lowItem = item.ToLower();
        switch (lowItem)
        {
          case "version":
          case "prodid":
          case "calscale":
          case "uid":
          case "dtstamp":
          case "dtstart":
          case "dtend":
          // Matches the standard key, written without spaces around the dash.
          case "last-modified":
          case "summary":
          case "surname":
          case "name":
          case "gender":
          case "patientid":
          case "description":
          case "status":
          case "email":
          case "birth":
          case "city":
          case "zip":
          case "str":
          case "ins":
          case "tel":
          case "mob":
          case "reason":
            previousItem = new CalDavLine { Key = item, Val = val, KeySuffix = suffix };
            vEventItems.Add(previousItem);
            break;
          default:
            // An unrecognised line, whatever it contains, is appended with a leading space only
            // when the latest entry is a description and is otherwise dropped. For example,
            // DESCRIPTION:Kontrolle followed by the line Blutbild gives Kontrolle Blutbild.
            if (previousItem != null && string.Compare(previousItem.Key, "description", true) == 0)
            {
              previousItem.Val += " " + line;
            }
            break;
        }
        // The fill runs after every line over all entries so far, so the properties end as set by
        // the last pass, and an unparsable value throws while that line is read.
        TerMedCalendarFüllen(cal, vEventItems, Log);
      }
      return cal;
    }

    private static void TerMedCalendarFüllen(TerMedCalendar calendar, List<CalDavLine> caldavElements, Action<string> Log)
    {
      // Entries apply in order, so a repeated key leaves the last value. Because the list is
      // replayed after each line, an invalid STATUS or REASON is logged once per later line, and
      // the UID in that message stays empty until an earlier pass has set it.
      foreach (var elem in caldavElements)
      {
        var key = elem.Key;
        var val = elem.Val;
        var suffix = elem.KeySuffix;

        switch (key.ToLower())
        {
          case "version":
            // new Version needs at least major and minor parts, so 2.0 works and a bare 2 throws.
            calendar.Version = new Version(val);
            break;
          case "prodid":
            calendar.ProdId = val;
            break;
          case "calscale":
            calendar.CalScale = val;
            break;
          case "uid":
            calendar.Uid = val;
            break;
          case "dtstamp":
            calendar.DtStamp = val;
            break;
          case "dtstart":
            // The suffix keeps the raw parameter text, and the value must match yyyyMMddTHHmmss,
            // so a date-only value throws.
            calendar.DtStart = new TimeZoneDate(suffix, val);
            break;
          case "dtend":
            calendar.DtEnd = new TimeZoneDate(suffix, val);
            break;
          case "last-modified":
            // The standard value is UTC and ends in Z, which TimeZoneDate does not take.
            calendar.LastModified = new TimeZoneDate(suffix, val.TrimEnd('Z'));
            break;
          case "summary":
            calendar.Summary = val;
            break;
          case "surname":
            calendar.Surname = val;
            break;
          case "name":
            calendar.Name = val;
            break;
          case "gender":
            calendar.Gender = val;
            break;
          case "patientid":
            calendar.PatientId = val;
            break;
          case "description":
            calendar.Description = val;
            break;
          case "status":
            SetCalDavStatusIf(calendar, val, Log);
            break;
          case "email":
            calendar.EMail = val;
            break;
          case "birth":
            calendar.Birth = val;
            break;
          case "city":
            calendar.City = val;
            break;
          case "zip":
            calendar.Zip = val;
            break;
          case "str":
            calendar.Str = val;
            break;
          case "ins":
            calendar.Ins = val;
            break;
          case "tel":
            calendar.Tel = val;
            break;
          case "mob":
            calendar.Mob = val;
            break;
          case "reason":
            SetReasonIf(calendar, val, Log);
            break;
        }
      }
    }

    private static void SetCalDavStatusIf(TerMedCalendar calendar, string val, Action<string> Log)
    {
      // Any integer is cast, even one with no matching CalDavStatus member. An empty or
      // non-numeric value is logged through Log, which must not be null, and leaves Status
      // unchanged.
      if (int.TryParse(val, out int status))
      {
        calendar.Status = (CalDavStatus)status;
      }
      else
      {
        Log("Ermittlung des CalDav-Status für TerMed-Termin '" + calendar.Uid + "': " +
          "Zeile '" + val + "' ist nicht geeignet.");
      }
    }

    private static void SetReasonIf(TerMedCalendar calendar, string val, Action<string> Log)
    {
      // An empty reason is skipped silently, unlike an empty status, which is logged.
      if (!string.IsNullOrEmpty(val))
      {
        if (int.TryParse(val, out int reason))
        {
          calendar.Reason = reason;
        }
        else
        {
          Log("Ermittlung des CalDav-Reasons für TerMed-Termin '" + calendar.Uid + "': " +
            "Zeile '" + val + "' ist nicht geeignet.");
        }
      }
    }

    private TerMedCalendar()
    {
    }

  }
}
