// Part 032 (common library): what the product's services and forms do with it, as a caller would.
// mono Examples.exe 032 [-ui]   (-ui also shows MsgBox, DateTextBox and GridView; run it under xvfb-run)
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using de.syriRia.Common;
using de.syriRia.Common.Compression;
using de.syriRia.Common.Controls;
using de.syriRia.Common.IO;
using de.syriRia.Diagnostics;
using de.syriRia.Net;
using de.syriRia.Settings;

namespace Examples
{
	/// <summary>
	/// Runs one short demonstration after another against the common library, writing each result
	/// to the console; the steps share only the work folder and the "EXAMPLE" log category.
	/// </summary>
	public static class Part032
	{
		/// <summary>
		/// Both fields take part in the XML and binary round trip below; Clone gives a shallow
		/// copy, which is a full copy here because the fields are only a string and an int.
		/// </summary>
		[Serializable]
		public class ExampleSettings : ICloneable
		{
			public string Praxis;
			public int Arbeitsplaetze;
			public object Clone() { return MemberwiseClone(); }
		}

		/// <summary>
		/// Keeps the licences in memory only: LoadSettings returns the last object passed to
		/// SaveSettings, at first a new MdLicenses, so the example starts without any licence and
		/// writes nothing to disk.
		/// </summary>
		private class LicenseFile : ISettingsAccess<MdLicenses>
		{
			private MdLicenses mLicenses = new MdLicenses();
			public MdLicenses LoadSettings() { return mLicenses; }
			public void SaveSettings(MdLicenses settings) { mLicenses = settings; }
		}

		public static int Run(string[] args)
		{
			string work = Path.Combine(Path.GetTempPath(), "Part032Example");
			Directory.CreateDirectory(work);

			// 1. logging: a category with its own file log
			FileVerboseLog log = new FileVerboseLog("Example");
			Verboser.RegisterVerboseLog("EXAMPLE", log);
			// TraceLevel.Verbose is the most detailed System.Diagnostics level, so this setting
			// filters out none of the lines written below.
			Verboser.Verbose = TraceLevel.Verbose;
			Verboser.WriteLineInfo("EXAMPLE", "Part032 example started");
			Console.WriteLine("log folder: " + log.Folder);

			// 2. settings through the XML and the binary serializer
			ExampleSettings settings = new ExampleSettings { Praxis = "Praxis Dr. Muster", Arbeitsplaetze = 4 };
			byte[] xml = new XmlSettingsSerializer<ExampleSettings>().SerializeSettings(settings);
			byte[] bin = new BinarySettingsSerializer<ExampleSettings>().SerializeSettings(settings);
			// The XML bytes are read back for Praxis and the binary bytes for Arbeitsplaetze, so
			// one line checks both serializers and compares their sizes.
			Console.WriteLine("settings (xml {0} bytes, binary {1} bytes): {2} / {3}", xml.Length, bin.Length,
				new XmlSettingsSerializer<ExampleSettings>().DeserializeSettings(xml).Praxis,
				new BinarySettingsSerializer<ExampleSettings>().DeserializeSettings(bin).Arbeitsplaetze);

			// 3. a file container with one compressed item, read back
			string container = Path.Combine(work, "example.fc");
			// 4000 'x' characters make 4000 UTF-8 bytes of highly repetitive data, so the
			// container size printed below shows the Crusher compression clearly.
			byte[] item = Encoding.UTF8.GetBytes(new string('x', 4000));
			FCDataInfoList list = new FCDataInfoList();
			// The item's bytes are handed over through this event rather than stored in the list;
			// each time it is raised it gets a new MemoryStream over the same array, starting at
			// position 0.
			list.NeedDataItem += (s, e) => e.Data = new MemoryStream(item);
			// Id 1 is the key read back below with ReadFileData(readList, 1).
			list.Add(new DataInfo(1, item.Length, CompressionTypes.Crusher, false, item.Length), long.MaxValue);
			using (FileContainer fc = new FileContainer(list))
				fc.SaveDataToFile(container, Guid.NewGuid());
			FCDataInfoList readList = new FCDataInfoList();
			using (FileContainer fc = new FileContainer(readList))
			{
				// OpenFile fills readList from the stored file, and [0] is its one item;
				// ReadFileData's result is passed through Decompress, with OriginalSize (4000) as
				// the target length.
				IFCDataInfo info = fc.OpenFile(container)[0];
				byte[] back = new Crusher().Decompress(fc.ReadFileData(readList, 1), (uint)info.OriginalSize);
				Console.WriteLine("container: {0} bytes stored in {1} bytes, read back equal: {2}", item.Length, new FileInfo(container).Length, Encoding.UTF8.GetString(back) == Encoding.UTF8.GetString(item));
			}

			// 4. an incoming e-mail with an attachment
			string mail = "From: praxis@example.org\r\nTo: bridge@example.org\r\nSubject: Befund\r\nMIME-Version: 1.0\r\n" +
				"Content-Type: multipart/mixed; boundary=\"B\"\r\n\r\n--B\r\nContent-Type: text/plain\r\n\r\nAnbei.\r\n" +
				"--B\r\nContent-Type: application/octet-stream; name=\"befund.txt\"\r\nContent-Transfer-Encoding: base64\r\n" +
				"Content-Disposition: attachment; filename=\"befund.txt\"\r\n\r\n" + Convert.ToBase64String(Encoding.ASCII.GetBytes("Befundtext")) + "\r\n--B--\r\n";
			// MailAndAttachments also parses the base64 part, so Attachments[0] exists here and
			// carries the name befund.txt.
			EMailInMessage message = new EMailInMessage(mail, EMailParseOptions.MailAndAttachments);
			Console.WriteLine("e-mail '{0}' with {1} attachment(s): {2}", message.Subject, message.Attachments.Count, message.Attachments[0].Name);

			// 5. UDP dispatcher: register a key on a port of this machine and send to it
			ManualResetEvent received = new ManualResetEvent(false);
			// Setting the event is what ends the main thread's wait as soon as the datagram
			// arrives.
			UdpDispatcherCallbackHandler handler = delegate(byte[] data, out IPEndPoint reply)
			{
				reply = null;
				Console.WriteLine("udp received: " + Encoding.ASCII.GetString(data));
				received.Set();
				return null;
			};
			// Port 0 lets the system pick a free port; UdpDispatcher.LocalEndPoint.Port then gives
			// the chosen one, which Send addresses on loopback.
			UdpDispatcher.Register("EXAMPLE", new IPEndPoint(IPAddress.Loopback, 0), handler);
			UdpDispatcher.Send("EXAMPLE", Encoding.ASCII.GetBytes("hello bridge"), new IPEndPoint(IPAddress.Loopback, UdpDispatcher.LocalEndPoint.Port));
			// Waits at most 5 s, so a lost datagram does not hang the example; the result of the
			// wait is not checked.
			received.WaitOne(5000);
			// Unregisters with the same handler instance that was registered.
			UdpDispatcher.Unregister("EXAMPLE", handler);

			// 6. licensing: without a licence no key is accepted and the licensed options stay locked
			MdLicenseManager licenses = new MdLicenseManager(null);
			MdLicenseManagerState state = new MdLicenseManagerState(null, new LicenseFile());
			try
			{
				// The key is made up, so Activate is expected to throw LicenseException; the
				// newlines of the full message are replaced so it prints on one line.
				licenses.Activate(state, "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY");
			}
			catch (LicenseException ex)
			{
				Console.WriteLine("licence refused: " + MdException.FullMessage(ex).Replace(Environment.NewLine, " / "));
			}
			Console.WriteLine("PACS option available: " + licenses.ProvidesAccess(state, KnownOptions.PacsCore));

			// 7. the controls (only with -ui: needs a display, e.g. xvfb-run)
			if (Array.IndexOf(args, "-ui") >= 0)
			{
				Form form = new Form { Text = "Part032", Width = 400, Height = 300 };
				DateTextBox date = new DateTextBox { Dock = DockStyle.Top, Date = DateTime.Today };
				GridView grid = new GridView { Dock = DockStyle.Fill };
				// The Fill control is added before the Top control, so WinForms docks the date box
				// first and the grid takes only the space left under it.
				form.Controls.Add(grid);
				form.Controls.Add(date);
				System.Windows.Forms.Timer close = new System.Windows.Forms.Timer { Interval = 1500 };
				close.Tick += (s, e) => { close.Stop(); form.Close(); };
				// The timer starts only once the form is shown, then stops itself and closes the
				// form, so Application.Run returns after about 1.5 s.
				form.Shown += (s, e) => close.Start();
				Application.Run(form);
				Console.WriteLine("form shown with DateTextBox " + date.Date.ToShortDateString() + " and GridView");

				// MsgBox.Show below blocks until answered, so this timer, started beforehand,
				// finds the box among OpenForms, lists its visible buttons and clicks its
				// AcceptButton. It stops first, so it acts only once.
				System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 1500 };
				answer.Tick += (s, e) =>
				{
					foreach (Form f in Application.OpenForms)
						if (f is MsgBox)
						{
							answer.Stop();
							Console.WriteLine("MsgBox buttons: " + string.Join(", ", f.Controls.OfType<System.Windows.Forms.Button>().Where(b => b.Visible).Select(b => b.Text)));
							f.AcceptButton.PerformClick();
							break;
						}
				};
				answer.Start();
				Console.WriteLine("MsgBox answered: " + MsgBox.Show("Befund speichern?", "Part032", MessageBoxButtons.YesNo, MessageBoxIcon.Question));
			}

			Verboser.WriteLineInfo("EXAMPLE", "Part032 example finished");
			return 0;
		}
	}
}
