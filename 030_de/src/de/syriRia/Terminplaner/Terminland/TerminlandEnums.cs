/*
 * Defines result, alert, status and command codes for the Terminland exchange. Every numeric value
 * is set explicitly, and the status codes use HTTP-like numbers such as 200, 404 and 500.
 */
using System;

namespace de.syriRia.Terminplaner.Terminland
{
  public enum PatIdentificationResult
  {
    ExistsUnique = 0,
    DoesntExist = 1,
    ExistsMany = 2,
  }

  public enum TLAlertCode
  {
    Display = 100,
    TwoWayByServer = 206,
    SlowSync = 201,
  }

  public enum TLCommandResult
  {
    Success = 0,
    Error = 1,
    Timeout = 2,
  }

  public enum TLStatusCmd
  {
    Add = 0,
    Replace = 1,
    Delete = 2,
    SyncHdr = 3,
  }

  public enum TLStatusCode
  {
    CommandErfolgreichAusgeführt = 200,
    SatzHinzugefügt = 201,
    SatzWurdeNichtGelöscht = 211,
    SatzWurdeAktualisiert = 251,
    UngültigesCommand = 400,
    UngültigesLogin = 403,
    SatzNichtGefunden = 404,
    SatzWurdeBereitsGeloescht = 410,
    CommandFehlerhaft = 412,
    UnerwarteterServerFehler = 500,
    CommandWirdNichtUnterstuetzt = 501,
  }

  /// <summary>
  /// Each value is a distinct power of two, so several commands combine with | and can be tested
  /// with HasFlag, for example SessionStart | GibOnlineTermine is 5.
  /// </summary>
  [Flags]
  public enum TerminlandCommand
  {
    SessionStart = 1,
    GibOnlineTermine = 4,
    BestaetigeOnlineTermine = 8,
    BestaetigeAbgleich = 16,
    BestaetigeReplace = 32,
    BestaetigeCalendarAttributeMapping = 64,
  }
}
