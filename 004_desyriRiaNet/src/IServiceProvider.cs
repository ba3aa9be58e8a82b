using de.syriRia.Common;
using System;

namespace de.syriRia.Net
{
  /// <summary>
  /// Stellt die Schnittstelle für den Datenaustausch für Clientanwendungen zur Verfügung.
  /// </summary>
  public interface IServiceProvider : IServiceProviderBase
  {
    /// <summary>
    /// Wird ausgelöst, nachdem die Verbindungsanfrage vom Server abgelehnt wurde.
    /// </summary>
    event EventHandler<AssociationRejectedEventArgs> AssociationRejected;

    /// <summary>
    /// Wird ausgelöst, nachdem ein AbortRequest vom Server eingetroffen ist.
    /// </summary>
    event EventHandler<AssociationAbortedEventArgs> AssociationAborted;

    /// <summary>
    /// Wird ausgelöst, nachdem der AccessStatus geändert wurde.
    /// </summary>
    event EventHandler<EventArgs<AccessConstants>> AccessStatusChanged;

    /// <summary>
    /// Wird ausgelöst, nachdem ein AssociateRequest vom Server eingetroffen ist.
    /// </summary>
    event EventHandler<AssociationRequestedEventArgs> AssociationRequested;

    /// <summary>
    /// Wird ausgelöst, nachdem ein AssociateResult vom Server eingetroffen ist.
    /// </summary>
    event EventHandler AssociationAccepted;

    /// <summary>
    /// Wird ausgelöst, nachdem am Server die Bearbeitung von ReleaseRequest abgeschlossen wurde.
    /// </summary>
    event EventHandler AssociationReleased;
  }
}
