using System;

using de.syriRia.Common.Interfaces;

namespace de.syriRia.Common.Net
{
  /// <summary>
  /// Stellt ein Interface zur zeitlich versetzten Übergabe von Kommandonachrichten
  /// an andere Slices (meist LAN) bereit.
  /// </summary>
  public interface IQueuedMessageSender : IDisposable
  {
    /// <summary>
    /// Leert die Nachrichtenliste.
    /// </summary>
    void Clear();

    /// <summary>
    /// Ersetzt vorhandene Nachrichten mit dem gleichen Typ und Kommando
    /// bzw. bei fehlender Übereinstimmung wird die übergebene Nachricht hinten in die Warteliste angehängt.
    /// </summary>
    /// <param name="evt"></param>
    void ClearAndEnqueue(ICommandEvent evt);

    /// <summary>
    /// Legt die übergebenen Nachrichten hinten in die Warteliste an.
    /// </summary>
    /// <param name="evt"></param>
    void Enqueue(ICommandEvent evt);
  }
}
