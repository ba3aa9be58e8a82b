using System.Collections.Generic;

namespace de.syriRia.Settings.Terminland
{
  /// <summary>
  /// Hält nach Ausführung eines SendToTerminland_Result alle Replace- und Delete-Elemente
  /// aus der Nachricht vom Terminland fest. Anhand dieser Daten können die Bestätigungen
  /// für neu eingetragene, bzw. gelöschte Termine an Terminland gesendet werden.
  /// </summary>
  public class TLReplaceDeleteList
  {
    /// <summary>
    /// Filled only through the AddRange overloads, in call order; replace and delete entries share
    /// one list and are told apart only by where they came from.
    /// </summary>
    public List<TLReplaceDelete> CmdElements { get; private set; }
    public long OriginalMsgID { get; private set; }

    /// <summary>
    /// msgID is the ID of the received message the confirmations answer, not of the message that
    /// will carry them.
    /// </summary>
    public TLReplaceDeleteList(long msgID)
    {
      OriginalMsgID = msgID;
      CmdElements = new List<TLReplaceDelete>();
    }

    /// <summary>
    /// Throws on a null array or on an element without VEvent. An empty array adds nothing.
    /// </summary>
    public void AddRange(TLReplace[] replaces)
    {
      foreach (TLReplace replace in replaces)
      {
        var neu = new TLReplaceDelete(replace.VEvent.Source, replace.CmdID);
        this.CmdElements.Add(neu);
      }
    }

    /// <summary>
    /// Same as the TLReplace overload; only Source and CmdID of each delete are kept.
    /// </summary>
    public void AddRange(TLDelete[] replaces)
    {
      foreach (TLDelete replace in replaces)
      {
        var neu = new TLReplaceDelete(replace.VEvent.Source, replace.CmdID);
        this.CmdElements.Add(neu);
      }
    }

  }
}
