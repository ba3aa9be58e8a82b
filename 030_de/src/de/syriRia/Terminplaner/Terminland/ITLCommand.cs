/*
 * Read-only pairing of a command's numeric id with its command value.
 */
using de.syriRia.Settings;

namespace de.syriRia.Terminplaner.Terminland
{
  public interface ITLCommand
  {
    long CmdID { get; }

    TerminlandCmd Cmd { get; }
  }
}
