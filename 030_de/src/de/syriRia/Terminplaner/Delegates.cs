/*
 * Declares delegate types for change events, for notification by a list of ids, for refresh by a
 * date and booking, for reports, for sending string data to a connection, and for ticks.
 */
using System.Collections.Generic;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner
{
  public delegate void ChangedEventHandler(object sender, ListBaseEventArgs e);

  public delegate void ChangedEventHandler<T>(object sender, EvListEventArgs<T> e);

  public delegate void ClientsÜberSMSOderEMailVersandInformieren(IEnumerable<int> belTerminMasterIds);

  public delegate void RefreshTermineCashDelegate(long datum, dalvoTo.clBelegteTermine termin);

  /// <summary>
  /// The arguments are passed by ref, so the handler can change Info, mitKopf and fehler and the
  /// caller sees the new values.
  /// </summary>
  public delegate object SchreibeSystemReportHandler(ref string Info, ref bool mitKopf, ref bool fehler);

  public delegate void SendToClientHandler(de.syriRia.Net.EnmServerToClientAction action, string[] DataToSend, Connection conn = null);

  public delegate void Tick_Handler(object parameter);
}
