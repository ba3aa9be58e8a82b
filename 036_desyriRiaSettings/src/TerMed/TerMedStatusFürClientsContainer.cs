using System;
using System.Collections.Generic;

namespace de.syriRia.Settings.TerMed
{
  /// <summary>
  /// Enthält die Aktion, die TerMed für ICAL und CAlDav Clients im Falle einer Terminablage oder Änderung
  /// mitteilen kann. Grundsätzlich ist der Status für ICAL und CAlDav immer "RefreshTotal".
  /// (Im Falle von TerMed ist dieses Verhalten definiert worden)
  /// </summary>
  public class TerMedStatusFürClientsContainer
  {
    public TerMedStatusFürClients Status { get; private set; }
    /// <summary>
    /// Aufzählung der Aktion, die von TerMed ausgeführt wurde. Default ist: "REFRESHALL"
    /// Mögliche Aktionen sind: NEW-EVENT, DELETE-EVENT, MODIFY-EVENT, REFRESHALL
    /// </summary>
    public string Action { get; private set; }
    /// <summary>
    /// Wird bei REFRESHALL leer gesendet. Im Falle der anderen Aktion ist der für Ical und CalDav Clients
    /// benötigte Teil der URL enthalten.
    /// </summary>
    public string Details { get; private set; }

    public TerMedStatusFürClientsContainer(TerMedStatusFürClients status, string action, string details)
    {
      Status = status;
      Action = action;
      Details = details;
    }

    /// <summary>
    /// Expects at least three lines in GibZeilen order; throws if the first is not a member name of
    /// TerMedStatusFürClients or fewer lines exist.
    /// </summary>
    public static TerMedStatusFürClientsContainer FromZeilen(string[] lines)
    {
      var status = (TerMedStatusFürClients)Enum.Parse(typeof(TerMedStatusFürClients), lines[0]);
      return new TerMedStatusFürClientsContainer(status, lines[1], lines[2]);
    }

    /// <summary>
    /// Result can be read back by FromZeilen.
    /// </summary>
    public string[] GibZeilen()
    {
      return new List<string>() { Status.ToString(), Action, Details }.ToArray();
    }
  }

  public class TerMedStatusFürClientsEventArgs : EventArgs
  {
    public TerMedStatusFürClientsContainer Container { get; private set; }

    public TerMedStatusFürClientsEventArgs(TerMedStatusFürClientsContainer container)
    {
      Container = container;
    }
  }
}
