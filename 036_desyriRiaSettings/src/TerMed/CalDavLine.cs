/*
 * Holds one parsed event line as its key, the parameter after the key's semicolon, and the value.
 */
namespace de.syriRia.Settings.TerMed
{
  public class CalDavLine
  {
    public string Key { get; set; }
    public string KeySuffix { get; set; }
    public string Val { get; set; }
  }
}
