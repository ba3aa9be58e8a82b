/*
 * Holds a location name and URI. Both start as empty strings rather than null and can be set
 * freely.
 */
namespace de.syriRia.Settings.Terminland
{
  public class TLSourceTargetItem
  {
    private string mLocName = "";
    private string mLocURI = "";


    public string LocName
    {
      get { return mLocName; }
      set { mLocName = value; }
    }
    public string LocURI
    {
      get { return mLocURI; }
      set { mLocURI = value; }
    }
  }
}
