/*
 * Holds one raw event text with the user ID that becomes DoctorsId when parsed.
 */
namespace de.syriRia.Settings.TerMed
{
  public class TerMedCalendarData
  {
    public int UserId { get; private set; }
    public string VEventString { get; private set; }

    public TerMedCalendarData(int userId, string vEvent)
    {
      UserId = userId;
      VEventString = vEvent;
    }
  }
}
