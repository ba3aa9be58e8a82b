/*
 * Holds source, target and title strings. XmlSerializer maps each property to a child element, and
 * all of them start null.
 */
namespace de.syriRia.Settings.Terminland
{
  public class TLValue
  {
    private string mSource;
    private string mTarget;
    private string mTitle;


    public string Source
    {
      get { return mSource; }
      set { mSource = value; }
    }
    public string Target
    {
      get { return mTarget; }
      set { mTarget = value; }
    }
    public string Title
    {
      get { return mTitle; }
      set { mTitle = value; }
    }
  }
}
