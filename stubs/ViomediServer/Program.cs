// Stand-in for the video consultation service (039's REST API): starts ViomediStandInServer on 127.0.0.1.
// usage: ViomediServer.exe <port> <e-mail> <password> <doctor first name> <doctor last name> [...]
using System;

namespace ViomediServer
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			if (args.Length < 5)
			{
				Console.WriteLine("usage: ViomediServer.exe <port> <e-mail> <password> <doctor first name> <doctor last name> [...]");
				return 2;
			}
			var server = new ViomediStandInServer(string.Format("http://127.0.0.1:{0}/", int.Parse(args[0])));
			string[] doctors = new string[args.Length - 3];
			Array.Copy(args, 3, doctors, 0, doctors.Length);
			server.AddAccount(args[1], args[2], doctors);
			server.Start();
			Console.WriteLine("listening on http://127.0.0.1:{0}/ (set VIOMEDI_API_URI=http://127.0.0.1:{0} for the client); runs until killed", args[0]);
			System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
			return 0;
		}
	}
}
