/*
 * Pairs an event source string with its command ID, both fixed at construction.
 */
namespace de.syriRia.Settings.Terminland
{
  public class TLReplaceDelete
  {
    public TLReplaceDelete(string source, long cmdID)
    {
      Source = source;
      CmdID = cmdID;
    }

    public string Source { get; private set; }
    public long CmdID { get; private set; }
  }
}
