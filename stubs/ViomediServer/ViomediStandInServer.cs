// Stand-in for the video consultation service's REST API (https://api.viomedi.de, called by 039 ViomediWebRequests):
// an HttpListener on 127.0.0.1 that logs accounts in, lists their users and creates, reads and ends rooms.
// Routes and JSON as 039's client sends and reads them; errors as {name, message, code}. Rooms live in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ViomediServer
{
	public class ViomediStandInServer
	{
		private class Account
		{
			public string Id, EMail, Password;
			public List<JObject> Subs = new List<JObject>();
		}

		private readonly HttpListener mListener = new HttpListener();
		private readonly List<Account> mAccounts = new List<Account>();
		private readonly Dictionary<string, Account> mTokens = new Dictionary<string, Account>();
		private readonly Dictionary<string, JObject> mRooms = new Dictionary<string, JObject>();
		private readonly object mLock = new object();
		private Thread mThread;

		/// <summary>prefix e.g. "http://127.0.0.1:8089/"</summary>
		public ViomediStandInServer(string prefix)
		{
			mListener.Prefixes.Add(prefix);
		}

		/// <summary>An account (main user) with the doctors (sub-users) found by first and last name.</summary>
		public void AddAccount(string email, string password, params string[] doctorFirstAndLastNames)
		{
			var account = new Account { Id = NewId(), EMail = email, Password = password };
			for (int i = 0; i + 1 < doctorFirstAndLastNames.Length; i += 2)
				account.Subs.Add(new JObject { ["_id"] = NewId(), ["first_name"] = doctorFirstAndLastNames[i], ["last_name"] = doctorFirstAndLastNames[i + 1] });
			lock (mLock) mAccounts.Add(account);
		}

		/// <summary>The rooms held, for a look at their state.</summary>
		public JObject GetRoom(string id)
		{
			lock (mLock) return mRooms.TryGetValue(id, out var room) ? (JObject)room.DeepClone() : null;
		}

		public void Start()
		{
			mListener.Start();
			mThread = new Thread(Loop) { IsBackground = true };
			mThread.Start();
		}

		public void Stop()
		{
			mListener.Stop();
			mListener.Close();
		}

		private void Loop()
		{
			while (mListener.IsListening)
			{
				HttpListenerContext context;
				try { context = mListener.GetContext(); }
				catch (Exception) { return; }
				try { Handle(context); }
				catch (Exception ex) { Reply(context, 500, Error("GeneralError", ex.Message, 500)); }
			}
		}

		private void Handle(HttpListenerContext context)
		{
			var request = context.Request;
			string[] path = request.Url.AbsolutePath.Trim('/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			string body;
			using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
			Console.WriteLine("{0} {1}", request.HttpMethod, request.Url.AbsolutePath);

			if (path.Length == 1 && path[0] == "authentication" && request.HttpMethod == "POST")
			{
				JObject login = JObject.Parse(body);
				Account account;
				lock (mLock) account = mAccounts.FirstOrDefault(a => (string)login["strategy"] == "local"
					&& string.Equals(a.EMail, (string)login["email"], StringComparison.OrdinalIgnoreCase) && a.Password == (string)login["password"]);
				if (account == null) { Reply(context, 401, Error("NotAuthenticated", "Invalid login", 401)); return; }
				string token = Guid.NewGuid().ToString("N");
				lock (mLock) mTokens[token] = account;
				Reply(context, 201, new JObject { ["accessToken"] = token });
				return;
			}

			Account user = Authenticate(request);
			if (user == null) { Reply(context, 401, Error("NotAuthenticated", "No auth token", 401)); return; }

			if (path.Length == 1 && path[0] == "user" && request.HttpMethod == "GET")
			{
				var entry = new JObject { ["_id"] = user.Id, ["email"] = user.EMail, ["subs"] = new JArray(user.Subs) };
				Reply(context, 200, new JObject { ["total"] = 1, ["data"] = new JArray(entry) });
			}
			else if (path.Length == 1 && path[0] == "rtcroom" && request.HttpMethod == "POST")
			{
				JObject room = JObject.Parse(body);
				if (!user.Subs.Any(s => (string)s["_id"] == (string)room["doctor"])) { Reply(context, 400, Error("BadRequest", "Unknown doctor", 400)); return; }
				room["_id"] = NewId();
				room["room_token"] = Guid.NewGuid().ToString("N");
				room["user"] = user.Id;
				room["finished"] = false;
				lock (mLock) mRooms[(string)room["_id"]] = room;
				Reply(context, 201, room);
			}
			else if (path.Length == 2 && path[0] == "rtcroom" && (request.HttpMethod == "GET" || request.HttpMethod == "PATCH"))
			{
				JObject room;
				lock (mLock) mRooms.TryGetValue(path[1], out room);
				if (room == null || (string)room["user"] != user.Id) { Reply(context, 404, Error("NotFound", "No record found for id '" + path[1] + "'", 404)); return; }
				if (request.HttpMethod == "PATCH")
				{
					lock (mLock)
						foreach (var property in JObject.Parse(body).Properties())
							if (property.Name != "_id" && property.Name != "user" && property.Name != "room_token") room[property.Name] = property.Value;
				}
				Reply(context, 200, room);
			}
			else
			{
				Reply(context, 404, Error("NotFound", "Page not found", 404));
			}
		}

		private Account Authenticate(HttpListenerRequest request)
		{
			string header = request.Headers["Authorization"] ?? "";
			if (!header.StartsWith("Bearer ")) return null;
			lock (mLock) return mTokens.TryGetValue(header.Substring(7), out var account) ? account : null;
		}

		private static JObject Error(string name, string message, int code)
		{
			return new JObject { ["name"] = name, ["message"] = message, ["code"] = code };
		}

		private static void Reply(HttpListenerContext context, int status, JObject json)
		{
			byte[] buffer = Encoding.UTF8.GetBytes(json.ToString(Formatting.None));
			context.Response.StatusCode = status;
			context.Response.ContentType = "application/json";
			context.Response.ContentLength64 = buffer.Length;
			context.Response.OutputStream.Write(buffer, 0, buffer.Length);
			context.Response.Close();
		}

		private static string NewId()
		{
			return Guid.NewGuid().ToString("N").Substring(0, 24);
		}
	}
}
