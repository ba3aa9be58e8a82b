/*
 * Starts a local server from the ViomediServer namespace on a free loopback port with one account,
 * and points ViomediWebRequests at it through the VIOMEDI_API_URI environment variable. A video
 * consultation then goes through token, start, room lookup and stop. The finally block clears the
 * variable and stops the server even when an assertion fails.
 */
using System;
using System.Net;
using System.Net.Sockets;
using syriRia.ViomediAccessLib;
using ViomediServer;
using Xunit;

public class ViomediTests
{
	[Fact]
	public void VideoConsultationStartsAndStopsAgainstTheStandInService()
	{
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		var server = new ViomediStandInServer("http://127.0.0.1:" + port + "/");
		server.AddAccount("praxis@example.org", "geheim", "Anna", "Arzt", "Bernd", "Doktor");
		server.Start();
		Environment.SetEnvironmentVariable("VIOMEDI_API_URI", "http://127.0.0.1:" + port);
		try
		{
			// A wrong password must raise ViomediWebException carrying HTTP status 401 instead of
			// returning a token.
			var ex = Assert.IsType<ViomediWebException>(Record.Exception(() => ViomediWebRequests.GetAccessToken("praxis@example.org", "falsch")));
			Assert.Equal(401, ex.ErrorCode);

			string token = ViomediWebRequests.GetAccessToken("praxis@example.org", "geheim");
			var data = new ViomediVCData("praxis@example.org", "geheim", "doktor", "bernd", "Kontrolle", DateTime.Now, "Eva Muster", "eva@example.org", "0123");
			RTCRoom room = ViomediWebRequests.Start(data, token);
			Assert.False(room.Finished);
			// The room's URI must end with a slash followed by its room token.
			Assert.EndsWith("/" + room.RoomToken, room.Uri);
			Assert.Equal("Eva Muster", (string)server.GetRoom(room.Id)["patient"]["name"]);

			ViomediWebRequests.StopVC(data.DoctorsEMail, data.DoctorsPassword, room.Id, token);
			// Finished is checked on a room read back after StopVC, while the room returned by
			// Start reported false.
			Assert.True(ViomediWebRequests.GetRTCRoom(data.DoctorsEMail, data.DoctorsPassword, room.Id, token).Finished);
		}
		finally
		{
			Environment.SetEnvironmentVariable("VIOMEDI_API_URI", null);
			server.Stop();
		}
	}
}
