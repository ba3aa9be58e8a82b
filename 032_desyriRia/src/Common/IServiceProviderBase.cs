using System;
using System.Net;

using de.syriRia.Net;
using de.syriRia.Common.Interfaces;

namespace de.syriRia.Common
{
	/// <summary>
	/// Basis-Schnittstelle aller Service- und Commandprovider
	/// </summary>
	public interface IServiceProviderBase
	{
		#region Ereignisse
		/// <summary>
		/// Ereignis, welches ausgelöst wird, sobald eine bestehende Verbindung getrennt wird
		/// </summary>
		event EventHandler				Disconnected;
		/// <summary>
		/// Ereignis, welches ausgelöst wird, sobald eine Notification vom Remote-Host empfangen wird
		/// </summary>
		event NotificationCommandHandler Notification;
		#endregion Ereignisse

		#region Eigenschaften
		/// <summary>
		/// Ist <c>true</c>, wenn der Channel geöffnet ist, ansonsten <c>false</c>
		/// </summary>
		bool IsConnected { get; }
		/// <summary>
		/// Eindeutiger Bezeichner des Channels
		/// </summary>
		Guid Key { get; }
		/// <summary>
		/// Endpunkt des Channels auf der lokalen Seite
		/// </summary>
		IPEndPoint LocalEndPoint { get; }
		/// <summary>
		/// Endpunkt des Channels auf der Remote-Seite
		/// </summary>
		IPEndPoint RemoteEndPoint { get; }
		/// <summary>
		/// Betriebsart der Anwendung (<see cref="de.syriRia.Net.ModeOfOperation" />)
		/// </summary>
		ModeOfOperation OpMode { get; }
		/// <summary>
		/// Angeforderte Betriebsart des Hostes, bei der wir die Verbindung aufgebaut haben (<see cref="de.syriRia.Net.ModeOfOperation" />)
		/// </summary>
		ModeOfOperation ConnOpMode { get; }
		/// <summary>
		/// Wahre Betriebsart des Hostes, mit der wir verbunden sind (<see cref="de.syriRia.Net.ModeOfOperation" />)
		/// </summary>
		ModeOfOperation RemoteOpMode { get; }
		#endregion Eigenschaften

		#region SendCommand/BeginSendCommand/EndSendCommand
		/// <sumary>
		/// Asynchrone Abarbeitung der via <b>IAsyncResult</b> spezifizierten Kommando-Aktion via BeginSendCommand
		/// </sumary>
		IAsyncResult BeginSendCommand(ICommand command);
		/// <sumary>
		/// Asynchrone Abarbeitung der via <b>IAsyncResult</b> spezifizierten Kommando-Aktion via BeginSendCommand
		/// </sumary>
		IAsyncResult BeginSendCommand(ICommand command, ICommandReceiver receiver, AsyncCallback asyncCallback);

		/// <sumary>
		/// Parameterabfrage des <see cref="ICommand" /> über den via <b>IAsyncResult</b> spezifizierten Funktionsvorgang
		/// </sumary>
		ICommand EndSendCommand(IAsyncResult asyncResult);

		/// <sumary>
		/// Verschicken eines Kommandos und Starten des Default Receiver-Objektes
		/// </sumary>
		ICommand SendCommand(ICommand command, ICommandReceiver receiver);
		/// <sumary>
		/// Verschicken eines Kommandos und Starten des Default Receiver-Objektes
		/// </sumary>
		ICommand SendCommand(ICommand command);

		/// <summary>
		/// Getter für die syriRia-Serverzeit
		/// </summary>
		DateTime ServerDateTime { get; }
		#endregion

		#region AttachedServiceProvider
		/// <summary>
		/// Zeigt den "angekoppelten" ISOPServiceProvider
		/// </summary>
		IServiceProviderBase AttachedServiceProvider { get; }
		#endregion

		#region Session
		/// <summary>
		/// Abfrage der Session des bisher definierten Channels
		/// </summary>
		Session GetSession();
		#endregion Session

		#region OpenChannel
		/// <summary>
		/// Öffnen eines DomainChannels ggf. erstellen der Session
		/// </summary>
		ICommandResult OpenChannel(HostPattern pattern, bool startClient, bool connectRemote);

		/// <summary>
		/// Öffnen eines DomainChannels ggf. erstellen der Session
		/// </summary>
		ICommandResult OpenChannel(HostPattern pattern, bool stopAtRemoteMaster);

		/// <summary>
		/// Öffnen eines DomainChannels ggf. erstellen der Session
		/// </summary>
		ICommandResult OpenChannel(HostPattern pattern);
		#endregion OpenChannel

		#region SendCommand/BeginSendCommand

		/// <sumary>
		/// Verschicken eines Kommandos via Token und Starten des Default Receiver-Objektes
		/// </sumary>
		ICommandResult SendCommand(Guid token, ICommand comman);

		/// <sumary>
		/// Asynchrone Abarbeitung via Token
		/// </sumary>
		IAsyncResult BeginSendCommand(Guid token, ICommand comman);
		#endregion
	}
}
