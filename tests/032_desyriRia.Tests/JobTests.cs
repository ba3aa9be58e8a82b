/*
 * Exercises the shared library parts used by jobs, from logging, settings and file containers to
 * streams, mail, UDP, licensing, controls and provider discovery. The types ahead of JobTests are
 * fixtures: a file-backed provider over DemoSettings, and an empty provider base that a
 * dynamically emitted assembly derives from. Several tests touch static state, such as Verboser's
 * level and logs, UdpDispatcher and the application host, and the host is put back in a finally.
 * Files go to fixed names under one temp folder and are overwritten on each run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using de.syriRia.Common;
using de.syriRia.Common.Controls;
using de.syriRia.Common.IO;
using de.syriRia.Diagnostics;
using de.syriRia.Net;
using de.syriRia.Settings;
using Xunit;

namespace Part032.Tests
{
    [Serializable]
    public class DemoSettings : ICloneable
    {
        public string Name;
        public int Count;
        /// <summary>
        /// A shallow copy suffices because both fields are a string and an int.
        /// </summary>
        public object Clone() { return MemberwiseClone(); }
    }

    /// <summary>A file-backed provider, as a caller writes one on top of SettingsProvider.</summary>
    [SettingsProviderUsage(SettingsProviderTargets.Client, AllowedSettingsBindings.WorkstationOnly)]
    public class FileSettingsProvider : SettingsProvider<DemoSettings>
    {
        /// <summary>
        /// Path of the file holding the serialized settings: load reads it whole, save overwrites
        /// it, delete removes it.
        /// </summary>
        private readonly string mFile;
        public FileSettingsProvider(ISettingsSerializer<DemoSettings> serializer, string file) : base(serializer) { mFile = file; }
        /// <summary>
        /// File.ReadAllBytes throws when the file is missing, so loading needs a prior save to the
        /// same path.
        /// </summary>
        protected override void DoLoad(FinishHandler end) { Settings = DeserializeSettings(File.ReadAllBytes(mFile)); }
        protected override void DoSave(FinishHandler end) { File.WriteAllBytes(mFile, SerializeSettings(Settings)); }
        protected override void DoDelete(FinishHandler end) { File.Delete(mFile); }
    }

    public class PartlyLoadedSettings : ICloneable
    {
        /// <summary>
        /// Has no fields; it serves only as the settings type for which the emitted provider is
        /// looked up.
        /// </summary>
        public object Clone() { return MemberwiseClone(); }
    }

    /// <summary>Base of the provider that the partly loadable assembly below declares.</summary>
    public class PartlyLoadedProviderBase : SettingsProvider<PartlyLoadedSettings>
    {
        /// <summary>
        /// The fixed XML serializer and the empty Do methods mean a type emitted without any
        /// members still works, through the default constructor that calls this one.
        /// </summary>
        public PartlyLoadedProviderBase() : base(new XmlSettingsSerializer<PartlyLoadedSettings>()) { }
        protected override void DoLoad(FinishHandler end) { }
        protected override void DoSave(FinishHandler end) { }
        protected override void DoDelete(FinishHandler end) { }
    }

    public class JobTests
    {
        /// <summary>
        /// All tests share one folder; CreateDirectory does nothing if the folder exists, and fixed
        /// names make reruns overwrite the same files.
        /// </summary>
        private static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "h032tests");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void VerboserWritesToAFileLog()
        {
            FileVerboseLog log = new FileVerboseLog("H032Test");
            // The GUID marker tells this run's line apart from older lines in the same log files.
            Verboser.RegisterVerboseLog("TST", log);
            Verboser.Verbose = TraceLevel.Verbose;
            string marker = "marker-" + Guid.NewGuid();
            Verboser.WriteLineInfo("TST", marker);
            string found = null;
            // Polls up to 100 times at 100 ms, about ten seconds, since the line may reach the
            // file after WriteLineInfo returns. FileShare.ReadWrite lets the file be opened while
            // the log still has it open for writing.
            for (int i = 0; i < 100 && found == null; i++)
            {
                Thread.Sleep(100);
                foreach (string f in Directory.GetFiles(log.Folder, "mdLog*.txt"))
                    using (var s = new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        if (new StreamReader(s).ReadToEnd().Contains(marker)) found = f;
            }
            Assert.NotNull(found);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SettingsProviderSavesAndLoads(bool xml)
        {
            string file = TempFile(xml ? "settings.xml" : "settings.bin");
            // Each case uses its own file, so the XML and binary runs never read each other's
            // output.
            ISettingsSerializer<DemoSettings> serializer = xml ? (ISettingsSerializer<DemoSettings>)new XmlSettingsSerializer<DemoSettings>() : new BinarySettingsSerializer<DemoSettings>();
            // A fresh provider saves on commit; a second provider on the same file must load it on
            // GetClone, and DidLoad confirms the values came from the file.
            new FileSettingsProvider(serializer, file).CommitClone(new DemoSettings { Name = "Praxis", Count = 3 });
            FileSettingsProvider loader = new FileSettingsProvider(serializer, file);
            DemoSettings loaded = loader.GetClone();
            Assert.True(loader.DidLoad);
            Assert.Equal("Praxis", loaded.Name);
            Assert.Equal(3, loaded.Count);
        }

        /// <summary>Binary settings (and all else read through Utility's binary helpers) refuse a type that settings never hold.</summary>
        [Fact]
        public void BinarySettingsRefuseAForeignType()
        {
            // Version serializes fine but is not DemoSettings, so deserializing it as settings
            // must throw rather than return a foreign object.
            byte[] foreign = Utility.BinarySerializeObject(new Version(1, 0));
            Assert.Throws<System.Runtime.Serialization.SerializationException>(() => new BinarySettingsSerializer<DemoSettings>().DeserializeSettings(foreign));
        }

        /// <summary>SettingsProvider: a provider holding settings takes the binding it has again.</summary>
        [Fact]
        public void SettingsProviderTakesItsBindingAgain()
        {
            FileSettingsProvider provider = new FileSettingsProvider(new XmlSettingsSerializer<DemoSettings>(), TempFile("binding.xml"));
            de.syriRia.Common.Interfaces.ISettingsProvider bound = provider;
            // An equal binding set a second time, after settings were committed, must be accepted
            // and keep ArbeitsstationId at the first value, 3.
            bound.Binding = new SettingsBinding(3, 5, 7);
            provider.CommitClone(new DemoSettings { Name = "Praxis" });
            bound.Binding = new SettingsBinding(3, 5, 7);
            Assert.Equal(3, bound.Binding.ArbeitsstationId);
        }

        [Fact]
        public void FileContainerWritesAndReadsBack()
        {
            string file = TempFile("container.fc");
            byte[] a = Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("syriRia archive item ", 200)));
            byte[] b = new byte[] { 1, 2, 3, 4, 5 };
            var data = new Dictionary<long, byte[]> { { 1, a }, { 2, b } };
            FCDataInfoList list = new FCDataInfoList();
            list.NeedDataItem += (s, e) => e.Data = new MemoryStream(data[e.ID]);
            // Items are added as 2 then 1 and their data is looked up by ID, so reading back by ID
            // must not depend on the add order.
            list.Add(new DataInfo(2, b.Length, CompressionTypes.None, false, b.Length), long.MaxValue);
            list.Add(new DataInfo(1, a.Length, CompressionTypes.Crusher, false, a.Length), long.MaxValue);
            using (FileContainer writer = new FileContainer(list))
                Assert.NotNull(writer.SaveDataToFile(file, Guid.NewGuid()));

            FCDataInfoList readList = new FCDataInfoList();
            using (FileContainer reader = new FileContainer(readList))
            {
                List<IFCDataInfo> infos = reader.OpenFile(file);
                // OpenFile returns the info of both stored items; item 1 comes back still
                // compressed, so it is decompressed with its OriginalSize, 4200, before the
                // comparison.
                Assert.Equal(2, infos.Count);
                // items are stored as written (item 1 compressed by the Crusher)
                Assert.Equal(a, new de.syriRia.Common.Compression.Crusher().Decompress(reader.ReadFileData(readList, 1), (uint)infos.Find(i => i.ID == 1).OriginalSize));
                Assert.Equal(b, reader.ReadFileData(readList, 2));
            }
        }

        [Fact]
        public void RepairFromHeaderKeepsTheFileToRepair()
        {
            string file = TempFile("repair-source.fc");
            string repaired = TempFile("repair-target.fc");
            byte[] b = new byte[] { 1, 2, 3, 4, 5 };
            FCDataInfoList list = new FCDataInfoList();
            list.NeedDataItem += (s, e) => e.Data = new MemoryStream(b);
            list.Add(new DataInfo(2, b.Length, CompressionTypes.None, false, b.Length), long.MaxValue);
            using (FileContainer writer = new FileContainer(list))
                Assert.NotNull(writer.SaveDataToFile(file, Guid.NewGuid()));

            // Repair is given the source and a separate target path; the checks below reopen the
            // source and find the target written.
            using (FileContainer repairer = new FileContainer(new FCDataInfoList()))
                Assert.True(repairer.RepairFileFromHeader(file, repaired));

            // the damaged file is only read, never truncated; the result goes to the other file
            FCDataInfoList readList = new FCDataInfoList();
            using (FileContainer reader = new FileContainer(readList))
            {
                List<IFCDataInfo> infos = reader.OpenFile(file);
                Assert.NotNull(infos);
                Assert.Equal(b, reader.ReadFileData(readList, 2));
            }
            Assert.True(File.Exists(repaired));
        }

        /// <summary>A stream that, like a network or pipe stream, hands out one byte per Read.</summary>
        private class TrickleStream : MemoryStream
        {
            public TrickleStream(byte[] data) : base(data) { }
            /// <summary>
            /// Caps every Read at one byte, so each multi-byte field needs several calls, and a
            /// reader that relies on a single Read gets short data.
            /// </summary>
            public override int Read(byte[] buffer, int offset, int count) { return base.Read(buffer, offset, Math.Min(count, 1)); }
        }

        [Fact]
        public void BinaryReadsFieldsFromAStreamThatDeliversInPieces()
        {
            MemoryStream written = new MemoryStream();
            // Int32, string and Int64 are written in sequence and must come back in the same order
            // through the one-byte reads.
            Binary.WriteInt32(written, 123456789);
            Binary.WriteString(written, "Befund", Encoding.ASCII);
            Binary.WriteInt64(written, 9876543210L);
            Stream stream = new TrickleStream(written.ToArray());
            Assert.Equal(123456789, Binary.ReadInt32(stream));
            Assert.Equal("Befund", Binary.ReadString(stream, Encoding.ASCII));
            Assert.Equal(9876543210L, Binary.ReadInt64(stream));
            // a stream that ends early is an error, not a value made of zero bytes
            Assert.Throws<EndOfStreamException>(() => Binary.ReadInt32(new MemoryStream(new byte[] { 1, 2 })));
        }

        private class FailingEvaluator : StreamEvaluator
        {
            protected override void OnInvoke(Stream stream)
            {
                // Reads one byte, then throws, so the evaluator stops taking data almost at once
                // while the stream still has more to pass.
                stream.ReadByte();
                throw new IOException("evaluation failed");
            }
        }

        [Fact]
        public void EvalStreamsGoOnWhenTheEvaluatorFails()
        {
            byte[] data = new byte[4096];
            FailingEvaluator pushEvaluator = new FailingEvaluator();
            // 4096 bytes go through a stream given 64 at construction, so the write finishes only
            // if the stream stops waiting on the failed evaluator.
            PushingEvalStream push = new PushingEvalStream(pushEvaluator, new MemoryStream(), 64);
            try
            {
                // The writer runs on its own thread so that a block shows as a Join timeout;
                // ObjectDisposedException is swallowed because the finally may dispose the stream
                // while the write still runs.
                Thread writer = new Thread(() => { try { push.Write(data, 0, data.Length); } catch (ObjectDisposedException) { } });
                writer.Start();
                Assert.True(writer.Join(10000), "Write blocked on the undrained channel");
            }
            finally
            {
                push.Dispose();
            }
            object value;
            // Even a throwing evaluator must report its end, so TryGetValue has to return within
            // the timeout.
            Assert.True(pushEvaluator.TryGetValue(10000, out value), "the failed evaluator never reported its end");

            FailingEvaluator pullEvaluator = new FailingEvaluator();
            PullingEvalStream pull = new PullingEvalStream(new MemoryStream(data), pullEvaluator, 64);
            try
            {
                int total = 0;
                // total is written by the reader thread and read only after Join; all 4096 source
                // bytes must reach the reader although the evaluator quit after one byte.
                Thread reader = new Thread(() => { try { int n; byte[] buffer = new byte[256]; while ((n = pull.Read(buffer, 0, buffer.Length)) > 0) total += n; } catch (ObjectDisposedException) { } });
                reader.Start();
                Assert.True(reader.Join(10000), "Read blocked on the undrained channel");
                Assert.Equal(data.Length, total);
            }
            finally
            {
                pull.Dispose();
            }
        }

        [Fact]
        public void MimeParserReadsAnAttachment()
        {
            string mail =
                "From: a@example.org\r\nTo: b@example.org\r\nSubject: Befund\r\nMIME-Version: 1.0\r\n" +
                "Content-Type: multipart/mixed; boundary=\"XYZ\"\r\n\r\n" +
                "--XYZ\r\nContent-Type: text/plain; charset=us-ascii\r\n\r\nSiehe Anhang.\r\n" +
                "--XYZ\r\nContent-Type: application/octet-stream; name=\"befund.bin\"\r\nContent-Transfer-Encoding: base64\r\n" +
                "Content-Disposition: attachment; filename=\"befund.bin\"\r\n\r\n" + Convert.ToBase64String(new byte[] { 10, 20, 30 }) + "\r\n--XYZ--\r\n";
            // Parsing with attachments keeps the base64 part as an attachment named from its
            // headers, and its ContentStream yields the decoded bytes 10, 20, 30.
            EMailInMessage msg = new EMailInMessage(mail, EMailParseOptions.MailAndAttachments);
            Assert.Equal("Befund", msg.Subject);
            Assert.Single(msg.Attachments);
            EMailAttachment att = msg.Attachments[0];
            Assert.Equal("befund.bin", att.Name);
            MemoryStream ms = new MemoryStream();
            att.ContentStream.CopyTo(ms);
            Assert.Equal(new byte[] { 10, 20, 30 }, ms.ToArray());
        }

        [Fact]
        public void UdpDispatcherDeliversToARegisteredPort()
        {
            byte[] received = null;
            ManualResetEvent got = new ManualResetEvent(false);
            // Records the payload and signals the waiting test; the out endpoint is set because C#
            // requires it.
            UdpDispatcherCallbackHandler handler = delegate(byte[] inData, out IPEndPoint remoteEP)
            {
                remoteEP = null;
                received = inData;
                got.Set();
                return null;
            };
            // Port 0 lets the OS choose; the static dispatcher's LocalEndPoint then reports the
            // real port, and sending to that port loops back to this handler.
            UdpDispatcher.Register("H032", new IPEndPoint(IPAddress.Loopback, 0), handler);
            try
            {
                int port = UdpDispatcher.LocalEndPoint.Port;
                Assert.True(UdpDispatcher.Send("H032", new byte[] { 7, 8, 9 }, new IPEndPoint(IPAddress.Loopback, port)));
                Assert.True(got.WaitOne(10000));
                Assert.Equal(new byte[] { 7, 8, 9 }, received);
            }
            finally
            {
                // Unregisters with the same name and handler, since the dispatcher is static and
                // shared by the whole test run.
                UdpDispatcher.Unregister("H032", handler);
            }
        }

        private class MemoryLicenses : ISettingsAccess<MdLicenses>
        {
            /// <summary>
            /// LoadSettings hands back the same object that SaveSettings stored, with no copy.
            /// </summary>
            public MdLicenses Stored;
            public MdLicenses LoadSettings() { return Stored; }
            public void SaveSettings(MdLicenses settings) { Stored = settings; }
        }

        [Fact]
        public void LicenseManagerRefusesWithoutALicence()
        {
            // The state reads and writes licences through the in-memory store, which starts with
            // an empty licence set.
            MdLicenseManagerState state = new MdLicenseManagerState(null, new MemoryLicenses { Stored = new MdLicenses() });
            MdLicenseManager manager = new MdLicenseManager(null);
            // no licence key is accepted, and without a licence the PACS option stays locked
            LicenseException refused = Assert.Throws<LicenseException>(() => manager.Activate(state, "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY"));
            // The refusal wraps a second LicenseException as its inner exception.
            Assert.IsType<LicenseException>(refused.InnerException);
            Assert.False(manager.ProvidesAccess(state, KnownOptions.PacsCore));
        }

        private static void RunOnForm(Control control, Action<Form> check)
        {
            // Application.Run gives the form its own message loop. Shown pumps pending messages
            // with DoEvents so the control is laid out, runs the check on the UI thread, and then
            // Close ends the loop.
            using (Form form = new Form())
            {
                control.Dock = DockStyle.Top;
                form.Controls.Add(control);
                form.Shown += (s, e) => { Application.DoEvents(); check(form); form.Close(); };
                Application.Run(form);
            }
        }

        [Fact]
        public void GridViewAndDateTextBoxShowOnAForm()
        {
            bool shown = false;
            DateTextBox date = new DateTextBox();
            date.Date = new DateTime(2024, 3, 15);
            // The date set before showing must survive the control being shown and laid out.
            RunOnForm(date, f => { shown = date.Visible && date.Width > 0; });
            Assert.True(shown);
            Assert.Equal(new DateTime(2024, 3, 15), date.Date);

            GridView grid = new GridView();
            // shown is reused, so this check overwrites the first result.
            RunOnForm(grid, f => { shown = grid.Visible && grid.Height > 0; });
            Assert.True(shown);
        }

        private class ClientHost : de.syriRia.Common.Interfaces.IApplicationHost
        {
            /// <summary>
            /// Reports a client host with no service provider; it replaces the application host
            /// while the emitted assembly loads.
            /// </summary>
            public bool IsClient { get { return true; } }
            public ModeOfOperation OpMode { get { return ModeOfOperation.Client; } }
            public HostInformation Information { get { return new HostInformation(OpMode); } }
            public IServiceProviderBase ServiceProvider { get { return null; } }
            public string Product { get { return "H032"; } }
            public string ClientName { get { return "H032"; } }
        }

        [Fact]
        public void ProvidersOfAMarkedAssemblyWithAnUnloadableTypeAreRegistered()
        {
            // a marked assembly (its name holds the product's key token) with a type whose base assembly is missing
            string dir = Path.Combine(Path.GetTempPath(), "h032-asm-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            // H032Gone is defined but never saved, so no H032Gone.dll exists beside the marked
            // assembly, and its type cannot be loaded from disk later.
            AssemblyBuilder gone = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("H032Gone"), AssemblyBuilderAccess.Save, dir);
            Type goneBase = gone.DefineDynamicModule("H032Gone", "H032Gone.dll").DefineType("GoneBase", TypeAttributes.Public).CreateType();
            // Save and LoadFrom both use this name plus .dll, so the assembly name and the file
            // name stay the same.
            const string name = "H032Marked.ce4b9c96bc9ff4c3";
            AssemblyBuilder marked = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(name), AssemblyBuilderAccess.Save, dir);
            ModuleBuilder module = marked.DefineDynamicModule(name, name + ".dll");
            // Broken derives from the unsaved GoneBase; MarkedProvider derives from
            // PartlyLoadedProviderBase and carries the usage attribute for client targets with no
            // binding.
            module.DefineType("Broken", TypeAttributes.Public, goneBase).CreateType();
            TypeBuilder provider = module.DefineType("MarkedProvider", TypeAttributes.Public, typeof(PartlyLoadedProviderBase));
            provider.SetCustomAttribute(new CustomAttributeBuilder(typeof(SettingsProviderUsageAttribute).GetConstructors()[0],
                new object[] { SettingsProviderTargets.Client, AllowedSettingsBindings.None }));
            provider.CreateType();
            marked.Save(name + ".dll");

            // mHost is a private static field reached through reflection; the client host is in
            // place only for the load and is put back in finally even if loading throws.
            FieldInfo host = typeof(MdApplicationContext).GetField("mHost", BindingFlags.NonPublic | BindingFlags.Static);
            object defaultHost = host.GetValue(null);
            host.SetValue(null, new ClientHost());
            try { Assembly.LoadFrom(Path.Combine(dir, name + ".dll")); }
            finally { host.SetValue(null, defaultHost); }
            // Loading the marked assembly while the host reports client mode must register
            // MarkedProvider for PartlyLoadedSettings despite the unloadable Broken; ?. turns a
            // missing provider into a null name and a plain assertion failure.
            Assert.Equal("MarkedProvider", SettingsTrustee.GetSettingsProvider(new SettingsBinding(), typeof(PartlyLoadedSettings), false)?.GetType().Name);
        }

        private class LinesLog : VerboseLog
        {
            public readonly List<string> Lines = new List<string>();
            /// <summary>
            /// Keeps every line in memory so the test can count the writes each log receives.
            /// </summary>
            public override void WriteLine(string msg) { Lines.Add(msg); }
        }

        [Fact]
        public void VerboseWriteOfADerivedSessionReachesItsBaseLog()
        {
            Session session = new Session("H032");
            // The session needs a connection under the instigator key, and both are set to
            // MasterServer.
            session.Connections[ModeOfOperation.MasterServer] = new HostInformation(ModeOfOperation.MasterServer);
            session.InstigatorKey = ModeOfOperation.MasterServer;
            VerboseCategory derived = new VerboseCategory(VerboseCategoryType.DerivedSession, "H032D", session);
            LinesLog baseLog = new LinesLog(), defaultLog = new LinesLog();
            Dictionary<string, VerboseLog> logs = new Dictionary<string, VerboseLog>();
            logs.Add("H032D", baseLog);
            // The default entry is keyed by the Name that a derived category computes for
            // "__DEFAULT__", while the base log is keyed by the plain "H032D".
            logs.Add(new VerboseCategory(VerboseCategoryType.DerivedSession, "__DEFAULT__", session).Name, defaultLog);
            new VerboseWriteLine(derived, "Befund", EventLogEntryType.Information).Perform(logs);
            // One line in the base log and none in the default log shows the derived write was
            // routed to the category's own log.
            Assert.Single(baseLog.Lines);
            Assert.Empty(defaultLog.Lines);
        }
    }
}
