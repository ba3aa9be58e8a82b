/*
 * Writes file containers through FCDataInfoList and FileContainer and reads single items back by
 * ID. Also checks that an ArchiveDictionaryNode reports the byte length of its latest
 * serialization after its properties change.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using de.syriRia.Common.Compression;
using de.syriRia.Common.IO;
using Xunit;

namespace Part032.Tests
{
    /// <summary>The file container and the archive dictionary's nodes.</summary>
    public class ArchiveTests
    {
        [Fact]
        public void FileContainerReadsAnItemThatFollowsOneCompressedWhileWriting()
        {
            string file = Path.Combine(Path.GetTempPath(), "h032archive-" + Guid.NewGuid() + ".fc");
            byte[] a = Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("syriRia archive item ", 200)));
            byte[] b = new byte[] { 1, 2, 3, 4, 5 };
            FCDataInfoList list = new FCDataInfoList();
            // The list asks for each item's bytes through NeedDataItem, keyed by ID.
            list.NeedDataItem += (s, e) => e.Data = new MemoryStream(e.ID == 1 ? a : b);
            list.Add(new DataInfo(1, a.Length, CompressionTypes.Crusher, false, a.Length), long.MaxValue);
            list.Add(new DataInfo(2, b.Length, CompressionTypes.None, false, b.Length), long.MaxValue);
            using (FileContainer writer = new FileContainer(list))
                Assert.NotNull(writer.SaveDataToFile(file, Guid.NewGuid()));

            FCDataInfoList readList = new FCDataInfoList();
            using (FileContainer reader = new FileContainer(readList))
            {
                reader.OpenFile(file);
                // Item 2 sits after item 1's compressed bytes, not after the 4200 bytes declared
                // for item 1, so reading item 2 alone needs the stored size of item 1.
                Assert.Equal(b, reader.ReadFileData(readList, 2));
            }
            File.Delete(file);
        }

        [Fact]
        public void ArchiveNodeLengthFollowsUpdatedProperties()
        {
            ArchiveDictionaryNode node = new ArchiveDictionaryNode(ArchiveDictionaryNode.NodeType.Patient, "4711");
            node.Properties["Name"] = "M";
            node.Serialize(new MemoryStream());
            ArchiveDictionaryNode update = new ArchiveDictionaryNode(ArchiveDictionaryNode.NodeType.Patient, "4711");
            update.Properties["Name"] = "Mustermann";
            node.UpdateProperties(update);
            MemoryStream stream = new MemoryStream();
            // The name grows from 1 to 10 characters after the first Serialize, so Length must
            // come from this write, not the earlier one.
            int written = node.Serialize(stream);
            Assert.Equal(written, node.Length);
        }
    }
}
