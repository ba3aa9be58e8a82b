/*
 * Hosts a WebView2 browser that shows a video conference room. StartVC fetches an access token on
 * first use, asks ViomediWebRequests to start a room, and points both the browser and the view
 * model at that room's URI. The started room stays in CurrentRoom until StopVC ends it with the
 * same token and blanks the browser, so StopVC must follow StartVC.
 */
using syriRia.ViomediAccessLib;
using syriRia.ViomediControls;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;

namespace de.syriRia.ViomediControls.NET
{
	/// <summary>
	/// Interaction logic for ViomediPanelDotnet.xaml
	/// </summary>
	public partial class ViomediPanelDotnet : UserControl
	{
		/// <summary>
		/// Casts DataContext, which the constructor sets to a ViomediPanelVM; assigning another
		/// type there makes this cast throw.
		/// </summary>
		private ViomediPanelVM VM
		{
			get
			{
				return (ViomediPanelVM)DataContext;
			}
		}

		private String mAccessToken;

		private RTCRoom CurrentRoom { get; set; }

		public bool IsVideoMeetingRunning
		{
			get
			{
				return CurrentRoom != null;
			}
		}

		public ViomediPanelDotnet()
		{
			InitializeComponent();
			DataContext = new ViomediPanelVM();
		}

		public RTCRoom StartVC(ViomediVCData data, SecurityProtocolType securityProtocol, String userDataFolder = null)
		{
			// Sets the process-wide protocol before any web request in this call is made.
			ServicePointManager.SecurityProtocol = securityProtocol;

			AuthenticateIf(data);

			RTCRoom rTCRoom = ViomediWebRequests.Start(data, mAccessToken);
			String url = rTCRoom.Uri;

			// Creation properties must be set before the browser initialises, and assigning Source
			// starts that initialisation, so this call comes first.
			EnsureCoreWebView2AsyncIf(userDataFolder);

			webBrowser1.Source = new Uri(url);
			VM.Source = url;
			this.CurrentRoom = rTCRoom;

			return rTCRoom;
		}

		public void StopVC(String doctorsEMail, String doctorsPassword)
		{
			ViomediWebRequests.StopVC(doctorsEMail, doctorsPassword, CurrentRoom.Id, mAccessToken);
			CurrentRoom = null;
			DisplayVCHasBeenFinished();
		}

		private void AuthenticateIf(ViomediVCData data)
		{
			// The token is fetched once and then reused by later StartVC and StopVC calls.
			if (String.IsNullOrEmpty(mAccessToken))
			{
				mAccessToken = ViomediWebRequests.GetAccessToken(data.DoctorsEMail, data.DoctorsPassword);
			}
		}

		private void EnsureCoreWebView2AsyncIf(String userDataFolder)
		{
			if (!String.IsNullOrEmpty(userDataFolder))
			{
				webBrowser1.CreationProperties = new CoreWebView2CreationProperties { UserDataFolder = userDataFolder };
			}
		}

		private void DisplayVCHasBeenFinished()
		{
			Uri uri = new Uri("about:blank");
			webBrowser1.Source = uri;
		}
	}
}
