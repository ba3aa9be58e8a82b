/*
 * Carries the appointment collection for the confirm and cancel events; the view model passes its
 * whole filtered list, not only the selected entries.
 */
using System;
using System.Collections.ObjectModel;

namespace de.syriria.VB.Terminland
{
  /// <summary>
  /// Event-Argument der Bestätigungs- und Stornierungs-Events.
  /// </summary>
  public class AusgewählteTerminlandTermineEventArgs: EventArgs
  {
    public ObservableCollection<TerminlandTerminItem> AusgewählteTermine { get; private set; }

    public AusgewählteTerminlandTermineEventArgs(ObservableCollection<TerminlandTerminItem> ausgewählteTermine)
    {
      this.AusgewählteTermine = ausgewählteTermine;
    }
  }
}
