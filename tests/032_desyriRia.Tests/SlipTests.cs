/*
 * These tests each pin one behaviour of the common and network libraries. The areas covered are
 * UDP sends, settings folders, resource keys, French dates, dose units, BulkData copying and
 * comparison, and DBF reading. They also cover plugin start and stop, sessions, SyncQueue, archive
 * nodes, versions, range values, tree nodes, toolbar drawing, rotations, value holders and message
 * boxes. Several namespace blocks each bring in only the usings their tests need. Tests that touch
 * static state (UdpDispatcher, Sessions, Application.OpenForms) clean up after themselves where
 * the shown code does so, and they rely on the serial test run.
 */
using System;
using System.IO;
using System.Net;
using de.syriRia.Net;
using Xunit;

namespace Part032.Tests
{
    /// <summary>Slips of the first commit that are mended; each test failed before the mend.</summary>
    public class SlipTests
    {
        [Fact]
        public void UdpSweepLeavesTheCallersEndPointAlone()
        {
            // With port 0 and this same object passed to Send, any change the dispatcher made to
            // it would show in the assert below.
            IPEndPoint ep = new IPEndPoint(IPAddress.Loopback, 0);
            Assert.True(UdpDispatcher.Send("H032-sweep", new byte[] { 1 }, ep));
            Assert.Equal(0, ep.Port);
        }

        [Fact]
        public void ImageDataCachePathCreatesTheCacheFolderUnderAnExistingParent()
        {
            // The parent exists before the property is set, so only the last segment, Cache, is
            // missing and the setter must create it.
            string parent = Path.Combine(Path.GetTempPath(), "h032-cache-" + Guid.NewGuid());
            Directory.CreateDirectory(parent);
            ConnectionSettings settings = new ConnectionSettings();
            settings.ImageDataCachePath = Path.Combine(parent, "Cache");
            Assert.True(Directory.Exists(settings.ImageDataCachePath));
        }
    }
}

namespace Part032.Tests
{
    using de.syriRia.Common;
    using de.syriRia.Common.Resources;

    public class ResourceKeySlipTests
    {
        [Fact]
        public void QueryRetrieveModuleNamesUseTheScuKeys()
        {
            // the module is the query/retrieve SCU; its names were looked up under ...Scp keys that do not exist
            Assert.Equal(strings.str146shDispDQScu, KnownModules.GetShortDisplayName(230));
        }

        [Fact]
        public void FrenchDateReadsEmptyAsTodayAndTakesTheDayUnit()
        {
            // An empty user string is read as today's date.
            Date empty = new Date("fr-FR") { UserString = "" };
            Assert.Equal(DateTime.Today, empty.UserDate);
            // "2j" means two days ahead in the French day unit.
            Date inTwoDays = new Date("fr-FR") { UserString = "2j" };
            Assert.True(inTwoDays.DateIsValid);
            Assert.Equal(DateTime.Today.AddDays(2), inTwoDays.UserDate);
        }

        [Fact]
        public void CentigrayUnitUsesItsResourceKey()
        {
            Assert.Equal(strings.strImageAreaDoseProductUnit_cGy_cm2, Unit.GetDisplayText(ImageAreaDoseProductUnit.cGy_cm2));
        }

        [Fact]
        public void DoseProductConvertsBetweenEveryPairOfUnits()
        {
            // each unit as a power of ten of Gy*cm2 (1 uGy*m2 equals 1 cGy*cm2)
            var power = new System.Collections.Generic.Dictionary<ImageAreaDoseProductUnit, int> {
                { ImageAreaDoseProductUnit.Gy_cm2, 0 }, { ImageAreaDoseProductUnit.dGy_cm2, -1 }, { ImageAreaDoseProductUnit.cGy_cm2, -2 },
                { ImageAreaDoseProductUnit.mGy_cm2, -3 }, { ImageAreaDoseProductUnit.muGy_m2, -2 } };
            // Each result is divided by the expected factor, so every pair must land near 1. For
            // example, cGy_cm2 (-2) to Gy_cm2 (0) should give 0.01, and 0.01 / 10^(-2-0) = 1. The
            // range allows for float rounding.
            foreach (var from in power)
                foreach (var to in power)
                    Assert.InRange(Unit.Convert(from.Key, to.Key, 1f) / Math.Pow(10, from.Value - to.Value), 0.9999, 1.0001);
        }
    }
}

namespace Part032.Tests
{
    using System.Collections.Generic;
    using System.Text;
    using de.syriRia.Common;

    /// <summary>Bulk data and table files of 032's common library, read and copied as the services do.</summary>
    public class CommonDataSlipTests
    {
        [Fact]
        public void BulkDataWithAFileExtensionCopiesAndComesBackFromItsJoinedBytes()
        {
            // The two buffers become parts 0 and 1. The extension is set afterwards, so it goes
            // into the joined header.
            BulkData data = BulkData.FromBuffers(DataTypeConstants.Image, new byte[] { 1, 2, 3 }, new byte[] { 4, 5 });
            data.FileExtension = "dcm";
            // the copy constructor's trace text had an unmatched brace, so every Copy threw
            Assert.Equal(new byte[] { 4, 5 }, BulkData.Copy(data)[1]);
            // the joined header holds the extension; the part walk has to start behind it
            BulkData back = (BulkData)(byte[])data;
            // The round trip through byte[] must restore the extension, both parts, and part 1's
            // bytes.
            Assert.Equal("dcm", back.FileExtension);
            Assert.Equal(2, back.Count);
            Assert.Equal(new byte[] { 4, 5 }, back[1]);
        }

        [Fact]
        public void BulkDataWithValueComparesWithAnEmptyOne()
        {
            BulkData data = BulkData.FromBuffers(DataTypeConstants.Image, new byte[] { 1, 2, 3 });
            // Three image bytes compare greater than one.
            Assert.Equal(1, data.CompareTo(BulkData.FromBuffers(DataTypeConstants.Image, new byte[] { 1 })));
            // the empty one sorts as null does
            Assert.Equal(-1, data.CompareTo(BulkData.DBNull));
        }

        [Fact]
        public void DbfTableWithoutEndMarkerStopsAfterItsLastRecord()
        {
            // This is a dBase header: 0x03 at byte 0, a record count of 2 at bytes 4–7, and a
            // header length of 65 at bytes 8–9 (32 header bytes, 32 bytes for one field
            // descriptor, and the 0x0D terminator). The record length is 6 at bytes 10–11 (one
            // deletion-flag byte plus the 5-byte field).
            byte[] header = new byte[32];
            header[0] = 0x03;
            BitConverter.GetBytes(2).CopyTo(header, 4);
            BitConverter.GetBytes((short)65).CopyTo(header, 8);
            BitConverter.GetBytes((short)6).CopyTo(header, 10);
            // The field descriptor declares NAME as character type 'C' at offset 11, with length 5
            // at offset 16.
            byte[] field = new byte[32];
            Encoding.ASCII.GetBytes("NAME").CopyTo(field, 0);
            field[11] = (byte)'C';
            field[16] = 5;
            List<byte> file = new List<byte>(header);
            file.AddRange(field);
            file.Add(0x0D);
            // There are two 6-byte records: the first flagged with a space, the second with '*'
            // for deleted. No 0x1A end marker follows.
            file.AddRange(Encoding.ASCII.GetBytes(" Anna *Bernd"));
            string path = Path.Combine(Path.GetTempPath(), "h032-" + Guid.NewGuid() + ".dbf");
            File.WriteAllBytes(path, file.ToArray());

            List<string> names = new List<string>();
            List<bool> deleted = new List<bool>();
            using (DbfDataAccessor reader = new DbfDataAccessor(path, true))
            {
                // the file ends without 0x1A: the reader went on with blank rows for ever
                while (names.Count < 5 && reader.Read())
                {
                    // As the asserts show, ordinal 2 gives the NAME text and ordinal 1 the
                    // deletion flag.
                    names.Add(reader.GetString(2));
                    deleted.Add(reader.GetBoolean(1));
                }
            }
            File.Delete(path);
            Assert.Equal(new[] { "Anna", "Bernd" }, names);
            Assert.Equal(new[] { false, true }, deleted);
        }
    }
}

namespace Part032.Tests
{
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Threading;
    using de.syriRia.Common;
    using de.syriRia.Common.IO;
    using de.syriRia.Common.PlugIn;
    using de.syriRia.Net;

    /// <summary>
    /// Three plugins form a chain: Failing depends on Top, and Child depends on Failing. Only
    /// Failing has a start method, and it throws.
    /// </summary>
    [Pluggable("6a1d0c3e-0000-4000-8000-000000000001")]
    public class H032PlugTop { }

    [Pluggable("6a1d0c3e-0000-4000-8000-000000000002", Dependencies = new[] { "6a1d0c3e-0000-4000-8000-000000000001" })]
    public class H032PlugFailing
    {
        [PluggableStart]
        public static void Start(PluginState state) { throw new InvalidOperationException("no database"); }
    }

    [Pluggable("6a1d0c3e-0000-4000-8000-000000000003", Dependencies = new[] { "6a1d0c3e-0000-4000-8000-000000000002" })]
    public class H032PlugChild { }

    /// <summary>Slips in 032's common classes (plugins, sessions, queue, archive nodes, versions); each test fails if its slip returns.</summary>
    public class CommonSlipTests
    {
        [Fact]
        public void PluginStartFollowsTheDirectParentAndAStopWithoutStopMethodIsNormal()
        {
            Trustee trustee = new Trustee();
            trustee.AddType(typeof(H032PlugTop));
            trustee.AddType(typeof(H032PlugFailing));
            trustee.AddType(typeof(H032PlugChild));
            trustee.StartAllPluggables(new List<Guid>());
            // Child cannot start, because its direct parent failed.
            Assert.Contains("H032PlugChild --> CannotBeStarted", trustee.Dump());
            trustee.StopAllPluggables();
            // Top has no stop method and must still report Stopped. The trailing newline makes the
            // match cover the whole state word.
            Assert.Contains("H032PlugTop --> Stopped" + Environment.NewLine, trustee.Dump());
        }

        [Fact]
        public void DeletedSessionLeavesItsProcessKeyToTheNextSession()
        {
            // One host is added in turn to two sessions. After the first session is deleted, the
            // process key must lead to the second.
            HostInformation host = new HostInformation("H032", "client", ModeOfOperation.Client, IPAddress.Loopback);
            Session first = Sessions.GetSession("h032-first", true);
            first.AddHost(ModeOfOperation.Client, host, true);
            Sessions.DeleteSession(first);
            Session next = Sessions.GetSession("h032-next", true);
            next.AddHost(ModeOfOperation.Client, host, true);
            Assert.Same(next, Sessions.GetSessionByProcessKey(next.ProcessKey));
            Sessions.DeleteSession(next);
        }

        private class GatedQueue : SyncQueue<string>
        {
            /// <summary>
            /// This exposes the base's Queue object, so the test can hold that lock around its
            /// enqueue, clear and complete steps.
            /// </summary>
            public object Gate { get { return Queue; } }
        }

        [Fact]
        public void QueueEmptiedAfterAConsumerWokeGivesNoPhantomItem()
        {
            GatedQueue queue = new GatedQueue();
            // got starts true, so a false value can only come from Dequeue.
            bool got = true;
            Thread consumer = new Thread(() => { string item; got = queue.Dequeue(out item); });
            consumer.Start();
            // The pause lets the consumer wait inside Dequeue before anything is added.
            Thread.Sleep(200);
            // While this lock is held, an item is added, time passes, and the item is removed
            // again before the queue is completed. The consumer must then wake to an empty,
            // completed queue and return false.
            lock (queue.Gate)
            {
                queue.Enqueue("a");
                Thread.Sleep(300);
                queue.Clear();
                queue.Complete();
            }
            Assert.True(consumer.Join(5000));
            Assert.False(got);
        }

        [Fact]
        public void ArchiveNodeLengthIsTheBytesItWrites()
        {
            ArchiveDictionaryNode node = new ArchiveDictionaryNode(ArchiveDictionaryNode.NodeType.Series, "1.2.3");
            node.Properties["Description"] = "CT";
            node.Properties["KKID"] = 7;
            MemoryStream stream = new MemoryStream();
            // Serialize's return value, the stream length and the Length property must all agree.
            int written = node.Serialize(stream);
            Assert.Equal(stream.Length, written);
            Assert.Equal(stream.Length, node.Length);
        }

        [Fact]
        public void VersionOfARevisionKeepsItsBuild()
        {
            Assert.Equal("R7 (Build: 12)", MdVersion.CreateRevision(7, 12).RevisionString);
        }

        [Fact]
        public void RangeWithBothModesSwitchesToAutomatic()
        {
            // Both Automatic and Manual are allowed, so switching to automatic must hold.
            RangeSDValue<long> gain = new RangeSDValue<long>(0, 10, 1, 5, RangeSDValue<long>.ValueControl.Automatic | RangeSDValue<long>.ValueControl.Manual);
            gain.Automatic = true;
            Assert.True(gain.Automatic);
        }
    }
}


namespace Part032.Tests
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Linq;
    using System.Windows.Forms;
    using de.syriRia.Common;
    using de.syriRia.Common.ValueTypes;

    /// <summary>Tree nodes, toolbar buttons and database value holders of 032's common library.</summary>
    public class TreeAndValueSlipTests
    {
        [Fact]
        public void ClonedNodeOwnsItsChildren()
        {
            TNode2<int> root = new TNode2<int>(1);
            root.Add(new TNode2<int>(2));
            // Only the copy gets the new child: the original keeps one child, and the copied
            // child's Parent is the copy.
            TNode2<int> copy = (TNode2<int>)root.Clone();
            copy.Add(new TNode2<int>(3));
            Assert.Equal(1, root.Count);
            Assert.Same(copy, copy[0].Parent);
        }

        [Fact]
        public void NodeWithoutComparerSortsAndFindsByValue()
        {
            TNode2<int> root = new TNode2<int>();
            // The children are added as value 2, then 1. Sort with no comparer must order them by
            // value, and Find must locate a child by value.
            TNode2<int> two = new TNode2<int>(Guid.NewGuid(), 2), one = new TNode2<int>(Guid.NewGuid(), 1);
            root.Add(two);
            root.Add(one);
            root.Sort();
            Assert.Same(one, root[0]);
            Assert.Same(two, root.Find(2));
        }

        [Fact]
        public void DetachedCopyIsFoundInAHashSet()
        {
            TNode2<int> node = new TNode2<int>(5);
            // The detached copy must be equal to the original and hash the same, or the set would
            // miss it.
            Assert.Contains(node.CloneAndDetach(), new HashSet<INode> { node });
        }

        [Fact]
        public void ChildSetThroughTheIndexerCanBeRemovedByKey()
        {
            TNode2<int> root = new TNode2<int>(0);
            root.Add(new TNode2<int>(1));
            TNode2<int> other = new TNode2<int>(2);
            // The indexer replaces the child. Removal by the new child's key must then leave the
            // node with no children.
            root[0] = other;
            root.Remove(other.Key);
            Assert.Equal(0, root.Count);
        }

        [Fact]
        public void DisabledIconButtonDrawsA24BitImageInGray()
        {
            // A solid, non-gray colour is drawn through a disabled button. The sampled row skips
            // the edge pixels and expects equal R, G and B values.
            Bitmap image = new Bitmap(8, 8, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(image)) g.Clear(Color.FromArgb(200, 100, 50));
            ToolbarIconButton button = new ToolbarIconButton(8, 8, image) { Enabled = false };
            Bitmap target = new Bitmap(8, 8, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(target)) button.Draw(g, Point.Empty, Keys.None);
            for (int x = 1; x < 7; x++)
            {
                Color c = target.GetPixel(x, 4);
                Assert.True(c.R == c.G && c.G == c.B, c.ToString());
            }
        }

        [Fact]
        public void QuarterTurnBackWithFlipCombinesToAPlainFlip()
        {
            // 270 degrees, then 90 degrees and a horizontal flip: the turns cancel, only the flip is left
            Assert.Equal(RotateFlipType.RotateNoneFlipX, de.syriRia.Common.Drawing.RotationTools.CombineRotations(RotateFlipType.Rotate270FlipNone, RotateFlipType.Rotate90FlipX));
            // The turns add up: 270 + 270 = 540, which is 180 degrees, and the flip remains.
            Assert.Equal(RotateFlipType.Rotate180FlipX, de.syriRia.Common.Drawing.RotationTools.CombineRotations(RotateFlipType.Rotate270FlipNone, RotateFlipType.Rotate270FlipX));
        }

        [Fact]
        public void LoadedZeroSetToDBNullIsDirty()
        {
            NValue<int> value = new NValue<int>(0);
            // The IsDirty checks here compare against the state left by Unmemorize(true). Going
            // from a loaded zero to DBNull must count as a change.
            value.Unmemorize(true);
            value.SetDBNull();
            Assert.True(value.IsDirty);
        }

        [Fact]
        public void ValueHoldersAreFoundInCollections()
        {
            Assert.Contains(new NValue<int>(5), new List<NValue<int>> { new NValue<int>(5) });
            // Equality and hashing go by value, and a null string must match a null string.
            HashSet<NString> strings = new HashSet<NString> { new NString("a"), new NString((string)null) };
            Assert.Contains(new NString("a"), strings);
            Assert.Contains(new NString((string)null), strings);
        }

        [Fact]
        public void BulkDataColumnValueGetsABulkDataHolder()
        {
            BulkData data = BulkData.FromBuffers(DataTypeConstants.Image, new byte[] { 1 });
            // CreateNObject with the BulkData type must return an NBulkData that holds the same
            // instance.
            NBulkData holder = Assert.IsType<NBulkData>(DBValue.CreateNObject(data, typeof(BulkData)));
            Assert.Same(data, holder.Current);
        }

        [Fact]
        public void ModelessBoxLeavesTheCallerFree()
        {
            // a modal box would hold the call until this timer closes it
            Timer timer = new Timer { Interval = 1500 };
            // A Windows Forms timer ticks only while a message loop runs. If ShowModeless waited
            // for the box, the tick would close the box, and the check below would find nothing.
            timer.Tick += (s, e) => { timer.Stop(); foreach (MsgBox open in Application.OpenForms.OfType<MsgBox>().ToList()) open.Close(); };
            timer.Start();
            MsgBox.ShowModeless(null, "Befund gespeichert", "Hinweis", MessageBoxIcon.Information);
            // The timer is stopped as soon as the call returns, so it cannot close the box before
            // the asserts.
            timer.Stop();
            MsgBox box = Application.OpenForms.OfType<MsgBox>().FirstOrDefault();
            Assert.NotNull(box);
            Assert.True(box.Visible);
            box.Close();
        }

        [Fact]
        public void ByteAndBulkHoldersStayDirtyUntilSetBack()
        {
            byte[] loaded = { 1 }, changed = { 2 };
            NBytes bytes = new NBytes(loaded);
            bytes.Unmemorize(true);
            // Setting the same changed value twice must keep the holder dirty. Setting the loaded
            // array back clears the dirty state.
            bytes.Current = changed;
            bytes.Current = changed;
            Assert.True(bytes.IsDirty);
            bytes.Current = loaded;
            Assert.False(bytes.IsDirty);

            BulkData first = BulkData.FromBuffers(DataTypeConstants.Image, new byte[] { 1 });
            BulkData second = BulkData.FromBuffers(DataTypeConstants.Image, new byte[] { 2 });
            NBulkData bulk = new NBulkData(first);
            bulk.Unmemorize(true);
            bulk.Current = second;
            bulk.Current = second;
            Assert.True(bulk.IsDirty);
        }
    }
}
