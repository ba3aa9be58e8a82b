using System;
using System.Security;

using de.syriRia.Common.Interfaces;

namespace de.syriRia.Net
{
  /// <summary>
  /// Stellt die möglichen Typen von Kommandonachrichten dar.
  /// </summary>
  public enum CommandTypeConstants
  {
    /// <summary>
    /// Kennzeichnet eine nicht-spezifizierte Kommandonachricht.
    /// </summary>
    Unspecified,

    /// <summary>
    /// Kennzeichnet eine positive Kommandoantwort.
    /// </summary>
    Accept,

    /// <summary>
    /// Kennzeichnet eine ablehnende Kommandoantwort.
    /// </summary>
    Reject,

    /// <summary>
    /// Kennzeichnet eine Kommandoantwort mit Abbruch-Anforderung.
    /// </summary>
    Abort,

    /// <summary>
    /// Kennzeichnet einen Anforderungstyp.
    /// </summary>
    Request,

    /// <summary>
    /// Kennzeichnet eine Ergebnisnachricht.
    /// </summary>
    Result,

    /// <summary>
    /// Kennzeichnet eine Event-Nachricht.
    /// </summary>
    Event,

    /// <summary>
    /// Kennzeichnet einen reinen Informationsübertragungstypen.
    /// </summary>
    Notification,

    /// <summary>
    /// Dient der Übermittlung von Systeminformationen.
    /// </summary>
    System,

    /// <summary>
    /// Dient der Übermittlung von Systeminformation.
    /// </summary>
    SystemResult,

    /// <summary>
    /// Kennzeichnet eine Nachricht unbekannten Typs (wie Unspecified).
    /// </summary>
    Unknown = Unspecified,

    /// <summary>
    /// Kommandos des Praxis-Dienstes. Sie laufen ohne Anmeldung und gehen deshalb als Systemnachricht.
    /// </summary>
    CommandServicePraxis = System,

    /// <summary>
    /// Einfache Kommandos der Dateiübertragung und Server-Anfragen, ohne Anmeldung (Systemnachricht).
    /// </summary>
    SimpleComand = System,

    /// <summary>
    /// Bidirektionale Textkommandos, ohne Anmeldung (Systemnachricht).
    /// </summary>
    CMD_BIDIRECT_STRING = System,

    /// <summary>
    /// Antwort auf ein bidirektionales Textkommando (Systemantwort).
    /// </summary>
    CMD_BIDIRECT_STRING_RESULT = SystemResult,
  }

  public delegate void ConnectionTimeoutEventHandler(object sender, de.syriRia.Net.ConnectionTimeoutEventArgs args);

  /// <summary>
  /// Flags can be combined. Example: ForwardData | HasBackpack = 0x0005.
  /// </summary>
  [Flags]
  public enum PDUOptions
  {
    /// <summary>
    /// Default is an alias for ForwardData (0x0001), not a separate flag; testing for Default is
    /// the same as testing for ForwardData.
    /// </summary>
    Default = ForwardData,

    ForwardData = 0x0001,

    Intercept = 0x0002,

    HasBackpack = 0x0004,

    /// <summary>
    /// The command may be routed through a channel (cleared when it is sent directly).
    /// </summary>
    Channelable = 0x0008,

    /// <summary>
    /// The receiver answers with a result.
    /// </summary>
    SendResult = 0x0010,
  }

  public delegate void DataReceivedHandler(object sender, DataReceivedEventArgs e);

  public delegate void DisconnectedEventHandler(object sender, DisconnectedEventArgs args);

  public delegate void EnterSessionRequestHandler(object sender, EnterSessionRequestEventArgs e);

  public delegate void EnterSessionResultHandler(object sender, EnterSessionResultEventArgs e);

  /// <summary>
  /// Values are numbered implicitly from 0, so reordering or inserting members changes the numbers
  /// of the following ones wherever they are stored or sent.
  /// </summary>
  public enum ReasonIDs
  {
    Unknown,

    TimeoutForAssociateRequest,

    TimeoutForPingRequests,
  }

  /// <summary>
  /// Reasons for rejecting an association; a separate type from RejectReasonConstants below, and
  /// the two are not interchangeable despite the similar names.
  /// </summary>
  public enum RejectReasonConstant
  {
    Unspecified,

    BridgeServiceIsRunning,

    PluginsNotReady,

    UnconnectedToMasterService,
  }

  /// <summary>
  /// Implicit numbering from 0 as well; Unknown is the default value of an unset field.
  /// </summary>
  public enum RejectReasonConstants
  {
    Unknown,

    NotDefined,

    MaximumQueueSizeReached,

    NoAccessGranted,
  }

  /// <summary>
  /// Stellt die möglichen Zustände bei der Änderung der Arbeitsweise am Zugriffsmodul dar.
  /// </summary>
  public enum SessionChangeState
  {
    /// <summary>
    /// Kennzeichnet die bestehende Verbindung.
    /// </summary>
    Connected,

    /// <summary>
    /// Kennzeichnet die aufgehobene Verbindung.
    /// </summary>
    Disconnected,

    /// <summary>
    /// Kennzeichnet, daß eine Sitzung mit entsprechenden Identifikationsangaben aufgebaut wurde.
    /// </summary>
    LoggedIn,

    /// <summary>
    /// Kennzeichnet, daß eine Sitzung beendet wurde.
    /// </summary>
    LoggedOut,

    /// <summary>
    /// Kennzeichnet, daß eine Sitzung betreten wurde.
    /// </summary>
    EnteredSession,

    /// <summary>
    /// Kennzeichnet, daß eine Sitzung verlassen wurde.
    /// </summary>
    LeftSession,
  }

  public delegate void LeaveSessionRequestHandler(object sender, LeaveSessionRequestEventArgs e);

  public delegate void LoginRequestHandler(object sender, LoginRequestEventArgs e);

  public delegate void LoginResultHandler(object sender, LoginResultEventArgs e);

  public delegate void LogoutRequestHandler(object sender, LogoutRequestEventArgs e);

  public delegate void PreLoginRequestHandler(object sender, PreLoginRequestEventArgs e);

  public delegate void PreLoginResultHandler(object sender, PreLoginResultEventArgs e);
}
