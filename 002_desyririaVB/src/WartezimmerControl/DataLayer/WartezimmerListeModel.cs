/*
 * Gives the waiting-room control its data access and its commands. Reads of appointments, methods,
 * persons, rooms and waiting rooms go to the kernel interface, while room lists and status
 * commands go through HttpClientCalls with the web service settings. Arrival, treatment start,
 * treatment end and abort each record a key and the appointment id as the last command. The Undo
 * methods use only that stored id and do not check LastCommand, so an undo must directly follow
 * its matching action.
 */
using de.syriria.VB.WartezimmerClasses;
using de.syriRia.Settings;
using de.syriRia.Settings.ModelClasses;
using de.syriRia.Settings.Wartezimmer_Models;
using System;
using System.Collections.Generic;
using System.Windows.Input;


namespace de.syriria.VB.WartezimmerControl.DataLayer
{
	public class WartezimmerListeModel
	{
		public WebServiceSettings WebSettings { get; set; }
		public WartezimmerSettings Settings { get; private set; }
		public WartezimmerSessionSettings SessionSettings { get; private set; }
		public ETerminalLicenceType AvailableLicenses { get; private set; }
		public IKernelWartebereich KernelWb { get; private set; }

		public Key LastCommand { get; private set; }

		public int LastTerminId { get; private set; }

		private string BaseUri
		{
			get { return string.Format("http://{0}:{1}/TerminServiceWebApi/", WebSettings.IP, WebSettings.Port); }
		}

		public WartezimmerListeModel(IKernelWartebereich kernelWb, WebServiceSettings webSettings, WartezimmerSettings settings,
			WartezimmerSessionSettings sessionSettings, ETerminalLicenceType availableLicenses)
		{
			KernelWb = kernelWb;

			// WebSettings remains publicly settable, and BaseUri as well as every HTTP call read
			// it at call time.
			WebSettings = webSettings;

			Settings = settings;

			SessionSettings = sessionSettings;

			AvailableLicenses = availableLicenses;
		}



		public IcolBelegteTermineModel ReadTermine(DateTime date, int wartezimmerId)
		{
			return KernelWb.GibBelegteTermine(wartezimmerId);

		}

		public IcolMethodenStammModel ReadMethoden()
		{

			return KernelWb.GibMethoden();
		}

		public IcolPersonenStammModel ReadPersonen()
		{

			return KernelWb.GibPersonen();
		}

		public IcolRaeumeStammModel ReadRaeume()
		{

			return KernelWb.GibRaeume();
		}

		public IcolWartezimmerModel ReadAllWartezimmer()
		{
			return KernelWb.GibWartezimmerListe();
		}

		public List<RaumWartezimmer> ReadAllRaumwartezimmer()
		{
			return HttpClientCalls.ReadAllRaumwartezimmer(WebSettings);
		}

		public void MarkForceReceptionCall(List<int> belegteTermineIds)
		{
			HttpClientCalls.MarkForceReceptionCall(WebSettings, belegteTermineIds);
		}

		public void UnmarkForceReceptionCall(List<int> belegteTermineIds)
		{
			HttpClientCalls.UnmarkForceReceptionCall(WebSettings, belegteTermineIds);
		}

		/// <summary>
		/// Defaults to SmartTV calling; pass AufrufModus.SMS to call the patient by SMS instead.
		/// </summary>
		public void AnkunftBestätigen(int belegteTermineId, AufrufModus modus = AufrufModus.SmartTV)
		{
			HttpClientCalls.AnkunftBestätigen(WebSettings, belegteTermineId, modus);
			// Recorded only after the HTTP call returns, so a call that throws leaves the previous
			// undo target in place.
			SaveLastCommand(Key.A, belegteTermineId);
		}

		public void UndoAnkunftBestätigen()
		{
			// Uses the id of the most recently recorded command, whichever action that was.
			HttpClientCalls.UndoAnkunftBestätigen(WebSettings, LastTerminId);
		}

		public void AnkunftsArtTauschen(int belegteTermineId)
		{
			HttpClientCalls.AnkunftsArtTauschen(WebSettings, belegteTermineId);
		}

		public void BehandlungBeginnen(int belegteTermineID)
		{
			HttpClientCalls.BehandlungBeginnen(WebSettings, belegteTermineID, false);
			SaveLastCommand(Key.B, belegteTermineID);
		}

		public void UndoBehandlungBeginnen()
		{
			HttpClientCalls.UndoBehandlungBeginnen(WebSettings, LastTerminId);
		}

		public void Patientenaufruf(int belegteTermineID)
		{
			HttpClientCalls.Patientenaufruf(WebSettings, belegteTermineID);
		}

		public void PatientenaufrufSMS(int belegteTermineID)
		{
			HttpClientCalls.PatientenaufrufSMS(WebSettings, belegteTermineID);
		}

		public void BehandlungBeenden(int belegteTermineID)
		{
			HttpClientCalls.BehandlungBeenden(WebSettings, belegteTermineID);
			SaveLastCommand(Key.E, belegteTermineID);
		}

		public void UndoBehandlungBeenden()
		{
			HttpClientCalls.UndoBehandlungBeenden(WebSettings, LastTerminId);

		}

		public void BehandlungAbbrechen(int belegteTermineID)
		{
			HttpClientCalls.BehandlungAbbrechen(WebSettings, belegteTermineID);
			SaveLastCommand(Key.X, belegteTermineID);
		}

		public void UndoBehandlungAbbrechen()
		{
			HttpClientCalls.UndoBehandlungAbbrechen(WebSettings, LastTerminId);
		}



		/// <summary>
		/// Stores the filter per waiting-area id in the session settings held by this model.
		/// </summary>
		public void SaveSelectedFilter(int wartebereichId, WartezimmerFilter filter)
		{
			SessionSettings.SetFilter(wartebereichId, filter);
		}

		#region private implementations

		private string PerformGET(string command)
		{
			var server = WebSettings.IP;
			var port = WebSettings.Port;
			var timeout = WebSettings.RequestTimeoutInSeconds;
			// This local variable hides the BaseUri property but builds the same string.
			string BaseUri = string.Format("http://{0}:{1}/TerminServiceWebApi/", server, port);
			var uri = BaseUri + command;

			// Timeout für WebRequest-Util setzen
			WebRequestUtil.TimeoutInSekunden = timeout;

			var webRequest = WebRequestUtil.CreateWebRequest(uri, "GET", "application/json", "", "", "", null);

			return WebRequestUtil.GetResponseString(webRequest);
		}

		/// <summary>
		/// Keeps a single command only; each newer recorded action overwrites both the key and the
		/// id.
		/// </summary>
		private void SaveLastCommand(Key key, int id)
		{
			LastCommand = key;
			LastTerminId = id;
		}
		#endregion
	}
}
