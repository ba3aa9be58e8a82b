/*
 * Pairs a time zone label with a date parsed exactly as yyyyMMddTHHmmss; the label is stored, not
 * applied.
 */
using System;
namespace de.syriRia.Settings.TerMed
{
  public class TimeZoneDate
  {
    public string TimeZone { get; private set; }

    public DateTime Date { get; private set; }

    public TimeZoneDate(string timeZone, string dateStr)
    {
      TimeZone = timeZone;
      Date = DateTime.ParseExact(dateStr, "yyyyMMddTHHmmss", null);
    }

  }
}
