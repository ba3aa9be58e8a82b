/*
 * Keeps a tree-shaped index of archive entries (root, patients, studies, series, images and their
 * data records) in a stream that holds a fixed 64-byte header followed by node records appended
 * one after another. New or changed nodes are queued in memory and appended at the end of the
 * stream by SaveNewNodes. They only count as part of the index once Commit stores the new end
 * offset in the header's WritePosition. On opening, the header is read first and nodes are read
 * back in stream order up to that committed offset, each linked to its parent through a map from
 * offset to node. NodeEnumerator walks the in-memory tree depth-first, and SaveXml writes the same
 * tree as nested XML elements.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Security.Cryptography;
using de.syriRia.Common;
using mS = System.Runtime.InteropServices.Marshal;
using de.syriRia.Diagnostics;

namespace de.syriRia.Common.IO
{
    /// <summary>
    /// Stores the archive information
    /// </summary>
    public class ArchiveDictionaryHeader
    {
        /// <summary>
        /// Fixed size of the header block: Serialize pads up to it and Deserialize skips to it, so
        /// node records start at offset 64.
        /// </summary>
        public const int HeaderSizeConst = 64;

        /// <summary>
        /// Only Domain and an empty 4-byte Magic are set here; Version and WritePosition stay 0
        /// until Deserialize fills them or a caller sets WritePosition.
        /// </summary>
        public ArchiveDictionaryHeader(Guid domain)
        {
            Domain = domain;
            Magic = new byte[4];
        }

        public Int16 Version { get; set; }

        public Int16 ZeroMagic { get; set; }

        public byte[] Magic { get; set; }

        public Guid Domain { get; set; }

        public Int32 WritePosition { get; set; }

        /// <summary>
        /// Rewinds to offset 0 so the header overwrites the start of the stream, and leaves the
        /// position just after the header rather than restoring it. A -1 from Serialize is turned
        /// into an IOException here.
        /// </summary>
        public void Save(Stream stream)
        {
            stream.Position = 0;
            if (Serialize(stream) < 0)
                throw new IOException("The archive dictionary header could not be written.");
        }

        /// <summary>
        /// Unlike Save, this remembers and restores the caller's position, so the header can be
        /// reread in the middle of reading or appending nodes.
        /// </summary>
        public void Lookup(Stream stream)
        {
            long position = stream.Position;
            stream.Position = 0;
            Deserialize(stream);
            stream.Position = position;
        }

        /// <summary>
        /// Writes the version and magic taken from ArchiveContainerHeader, not this object's
        /// Version and Magic properties, then a zero Int16, the domain, WritePosition and zero
        /// padding. Returns the byte count, or -1 when any write throws.
        /// </summary>
        public int Serialize(Stream stream)
        {
            int size = 0;
            try
            {
                size += StreamFormatter.WriteValue(stream, ArchiveContainerHeader.ExpectedVersion);
                size += StreamFormatter.WriteValue(stream, (Int16)0x0000);
                size += StreamFormatter.WriteValue(stream, ArchiveContainerHeader.MdArMagic, 0, ArchiveContainerHeader.MdArMagic.Length);
                size += StreamFormatter.WriteValue(stream, Domain);
                size += StreamFormatter.WriteValue(stream, WritePosition);
                // Pads to HeaderSizeConst from the running total; for example, if the earlier
                // writes report 28 bytes, 36 zero bytes follow so the header takes exactly 64.
                size += StreamFormatter.WriteValue(stream, new byte[HeaderSizeConst - size], 0, HeaderSizeConst - size);
                if (stream != null)
                    stream.Flush();
            }
            catch
            {
                size = -1;
            }
            return size;
        }

        /// <summary>
        /// Reads the fields in the order Serialize writes them, then jumps to 64 bytes past the
        /// start, so the padding is skipped whatever it holds. Exceptions are swallowed: on a short
        /// or damaged header, fields read before the failure keep their new values and the rest
        /// keep their old ones.
        /// </summary>
        public void Deserialize(Stream stream)
        {
            try
            {
                long position = stream.Position;
                byte[] domain = new byte[16];
                Version = StreamFormatter.ReadInt16(stream);
                ZeroMagic = StreamFormatter.ReadInt16(stream);
                Magic = StreamFormatter.ReadBytes(stream, 4);
                Domain = StreamFormatter.ReadGuid(stream);
                WritePosition = StreamFormatter.ReadInt32(stream);
                stream.Position = position + HeaderSizeConst;
            }
            catch (Exception) { };
        }
    }

    /// <summary>
    /// Index of the container
    /// </summary>
    public class ArchiveDictionary 
    {
        #region Private fields
        /// <summary>
        /// Root of the in-memory tree, set by AddRoot for a new dictionary or by AddNode when a
        /// Root record is read.
        /// </summary>
        private ArchiveDictionaryNode mRoot;
        /// <summary>
        /// Maps a record's stream offset to its tree node. It is filled only while reading, so that
        /// a child's ParentOffset can find its parent; for a patient written several times, several
        /// offsets map to one node.
        /// </summary>
        private Dictionary<int, ArchiveDictionaryNode> mNodesByPosition;
        /// <summary>
        /// Nodes created or changed since the last SaveNewNodes, in the order the Add methods
        /// queued them.
        /// </summary>
        private List<ArchiveDictionaryNode> mNewNodes;
        /// <summary>
        /// End offset stored in the header by the last Commit or read from it on open; reading
        /// stops here.
        /// </summary>
        private long mCommittedEndPosition;
        /// <summary>
        /// End of everything appended so far, including records not yet committed; SaveNewNodes
        /// writes from here.
        /// </summary>
        private long mUncommittedEndPosition;
        /// <summary>
        /// Counts nodes queued since the last Commit. It rises when a node is queued, not when it
        /// is written, and Commit does nothing while it is 0.
        /// </summary>
        private int mUncommittedItems;
        private Stream mStream;
        private ArchiveDictionaryHeader mHeader;
        /// <summary>
        /// One enumerable instance handed out by Nodes; each enumeration starts fresh from the
        /// current root.
        /// </summary>
        private NodeEnumerator mNodes;
        #endregion

        #region Public fields
        public long CommittedEndPosition
        {
            get
            {
                return mCommittedEndPosition;
            }
            set
            {
                mCommittedEndPosition = value;
            }
        }
        public long UncommittedEndPosition
        {
            get
            {
                return mUncommittedEndPosition;
            }
            set
            {
                mUncommittedEndPosition = value;
            }
        }

        public int UncommittedItems
        {
            get
            {
                return mUncommittedItems;
            }
            private set
            {
                mUncommittedItems = value;
            }
        }

        /// <summary>
        /// Null while closed; IsOpen and EnsureOpen rely on this.
        /// </summary>
        private Stream Stream
        {
            get
            {
                return mStream;
            }
            set
            {
                mStream = value;
            }
        }
        public ArchiveDictionaryHeader Header
        {
            get
            {
                return mHeader;
            }
            private set 
            {
                mHeader = value;
            }
        }

        public string FilePath
        {
            get
            {
                return mFilePath;
            }
        }

        private ArchiveDictionaryNode Root
        {
            get
            {
                return mRoot;
            }
        }

        /// <summary>
        /// Enumeration starts at Root and reads its Children, so a root must exist, which is the
        /// case after Create or an Open that read a Root record.
        /// </summary>
        public IEnumerable<ArchiveDictionaryNode> Nodes
        {
            get
            {
                return mNodes;
            }
        }
        #endregion

        #region Protected fields
        private string mFilePath = "";
        private Guid mDomain = Guid.Empty;
        #endregion

        #region Private Types and Constants
        /// <summary>
        /// Member names are turned into strings with ToString and used as keys in node Properties,
        /// so renaming a member changes the key under which values are stored and looked up.
        /// </summary>
        internal enum PropertyTag
        {
            ExternalID, 
            SeriesID, 
            ImageID,
            ImageSortKey,
            KKID,
            Name,
            GivenName,
            BithDay,
            Description,
            StudyDateTime,
            Modality,
            Offset,
            Length
            
        }
        #endregion

        #region Construction/destruction

        /// <summary>
        /// Pre-order depth-first walk without recursion: the stack holds the child enumerators of
        /// ancestor levels, and children is the enumerator of the level being walked.
        /// </summary>
        public class NodeEnumerator : IEnumerable<ArchiveDictionaryNode>
        {
            private ArchiveDictionary mDictionary;
            public ArchiveDictionary Dictionary
            {
                get { return mDictionary; }
                private set { mDictionary = value; }
            }

            public NodeEnumerator(ArchiveDictionary dictionary)
            {
                Dictionary = dictionary;
            }

            public IEnumerator<ArchiveDictionaryNode> GetEnumerator()
            {
                Stack<IEnumerator<ArchiveDictionaryNode>> nodeStack = new Stack<IEnumerator<ArchiveDictionaryNode>>();
                ArchiveDictionaryNode node = Dictionary.Root;
                // The root's child enumerator is taken before the loop, so the root is yielded
                // first and its children follow.
                IEnumerator<ArchiveDictionaryNode> children = node.Children.GetEnumerator();
                while (node != null)
                {
                    yield return node;
                    if (children.MoveNext())
                    {
                        node = children.Current;
                    }
                    else
                    {
                        // When the current level is used up, ancestor enumerators are popped until
                        // one has another sibling; an empty stack with nothing left ends the walk.
                        node = null;
                        while (nodeStack.Count > 0 && node == null)
                        {
                            children = nodeStack.Pop();
                            if (children.MoveNext())
                            {
                                node = children.Current;
                            }
                        }

                    }
                    // Descends only into nodes that have children, so after a leaf its siblings
                    // come next. Example: root with children A (child A1) and B yields root, A,
                    // A1, B.
                    if (node != null && node.Children.Count > 0)
                    {
                        nodeStack.Push(children);
                        children = node.Children.GetEnumerator();
                    }
                }
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }


        /// <summary>
        /// Creates empty collections only and attaches no stream; CreateDictionary and
        /// OpenDictionary do that.
        /// </summary>
        public ArchiveDictionary()
        {
            mNodesByPosition = new Dictionary<int, ArchiveDictionaryNode>();
            mNewNodes = new List<ArchiveDictionaryNode>();
            mNodes = new NodeEnumerator(this);
        }

        /// <summary>
        /// The returned dictionary is closed. The next SaveNewNodes reopens it through EnsureOpen
        /// and, since the root is already in memory, does not read it back.
        /// </summary>
        public static ArchiveDictionary CreateDictionary(string path, Guid domain)
        {
            ArchiveDictionary dictionary = new ArchiveDictionary();
            dictionary.Create(path, domain);
            return dictionary;
        }

        public static ArchiveDictionary OpenDictionary(string path, Guid domain)
        {
            ArchiveDictionary dictionary = new ArchiveDictionary();
            dictionary.Open(path, domain);
            return dictionary;
        }
        #endregion

        #region public methods
        /// <summary>
        /// FileMode.Create replaces any existing file at the path. The header is written with
        /// WritePosition 0, the root record right after it, and then Commit rewrites the header
        /// with the root's end offset.
        /// </summary>
        private void Create(string path, Guid domain)
        {
            try
            {
                mFilePath = path;
                mDomain = domain;
                Stream = new FileStream(mFilePath, FileMode.Create);

                mHeader = new ArchiveDictionaryHeader(domain);
                mHeader.Save(Stream);
                // Node records start right after the header, so the first append happens at offset
                // 64.
                UncommittedEndPosition = ArchiveDictionaryHeader.HeaderSizeConst;

                AddRoot();
                SaveNewNodes();
                // Runs after the root is written but before Commit; if this call throws, the
                // header on disk still holds WritePosition 0, so a later open reads no nodes.
                ArchiveTest.Abort(SourceOutTestOption.CreateDictionaryOnFS);
                Commit();
                Stream.Close();
                Stream = null;
            }
            catch(Exception ex)
            {
                Verboser.WriteLineError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Called before every append so a dictionary closed after Create or Close can still be
        /// written to.
        /// </summary>
        public void EnsureOpen()
        {
            if (!IsOpen)
                ReOpen();
        }

        /// <summary>
        /// Opens read-write while allowing others only to read. When Utility reports the file as
        /// write-protected, RemoveWriteProtection is called first. The tree is read from disk only
        /// when none is in memory, so reopening after Close keeps the existing tree and positions.
        /// On failure the stream is closed and set to null so IsOpen stays false.
        /// </summary>
        private void ReOpen()
        {
            try
            {
                if (!IsOpen)
                {
                    if (Utility.IsWriteProtected(mFilePath))
                        Utility.RemoveWriteProtection(mFilePath);

                    Stream = new FileStream(mFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
                    if (mRoot == null)
                        Deserialize(Stream);
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                if (Stream != null)
                    Stream.Close();
                Stream = null;
                throw ex;
            }
        }

        /// <summary>
        /// Domain and path are stored before ReOpen because Deserialize builds the header from
        /// mDomain and ReOpen opens mFilePath. After reading, the header's Domain holds the value
        /// read from the file.
        /// </summary>
        public void Open(string path, Guid domain)
        {
            try
            {
                mDomain = domain;
                mFilePath = path;
                ReOpen();
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Writes at offset 0 and leaves the stream just after the header; the stream must already
        /// be open.
        /// </summary>
        public void SaveHeader()
        {
            if(Header != null)
                Header.Save(Stream);
        }

        /// <summary>
        /// A closed FileStream reports false for both CanRead and CanWrite, so a stream that was
        /// closed but still referenced also counts as not open.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return mStream != null && (mStream.CanRead || mStream.CanWrite);
            }
        }

        public void Close()
        {
            if (Stream != null)
            {
                Stream.Close();
                Stream = null;
            }
        }

        /// <summary>
        /// Call SaveNewNodes first: the counter counts queued nodes, but WritePosition is taken
        /// from UncommittedEndPosition, which only SaveNewNodes advances. The cast to int limits
        /// committed offsets to the Int32 range, and the stream must be open.
        /// </summary>
        public void Commit()
        {
            if (mUncommittedItems > 0)
            {
                // Example: if the root record spans bytes 64 to 150, WritePosition becomes 150,
                // and a reopen reads records from 64 until it reaches 150.
                mHeader.WritePosition = (int)UncommittedEndPosition;
                mHeader.Save(Stream);
                CommittedEndPosition = UncommittedEndPosition;
                UncommittedItems = 0;
            }
        }

        /// <summary>
        /// Appends the queued nodes at the uncommitted end. After a reopen that end equals the
        /// committed end, so bytes left there by an earlier uncommitted append are overwritten. If
        /// a write throws, the queue and UncommittedEndPosition stay unchanged, so the next call
        /// writes again from the same offset.
        /// </summary>
        public void SaveNewNodes()
        {
            try
            {
                EnsureOpen();
                Stream.Position = UncommittedEndPosition;
                foreach (ArchiveDictionaryNode node in mNewNodes)
                    node.Serialize(Stream);
                UncommittedEndPosition = Stream.Position;
                mNewNodes.Clear();
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Writes the node to the stream and its children recursivley
        /// </summary>
        /// <param name="stream">Stream to serialize to</param>
        /// <param name="node">Node to write</param>
        /// <returns>Byte written</returns>
        private long Serialize(Stream stream, ArchiveDictionaryNode node)
        {
            long size = 0;
            try
            {
                size = node.Serialize(stream);
                // Children are written after their parent, the same order in which Deserialize
                // needs to meet them.
                foreach (ArchiveDictionaryNode childNode in node.Children)
                    size += Serialize(stream, childNode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return size;
        }

        /// <summary>
        /// Writes a full copy at the stream's current position, unlike Save, which seeks to 0.
        /// WritePosition is written as it stands, and the header's -1 failure value is added into
        /// the returned total.
        /// </summary>
        public long Serialize(Stream stream)
        {
            long size = 0;
            try
            {
                size = mHeader.Serialize(stream);
                size += Serialize(stream, mRoot);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return size;
        }

        public void Deserialize(Stream stream)
        {
            // Each read gets a new map, so offsets from an earlier read never link new records to
            // old nodes.
            mNodesByPosition = new Dictionary<int, ArchiveDictionaryNode>();

            ArchiveDictionaryNode node = null;
            mHeader = new ArchiveDictionaryHeader(mDomain);
            mHeader.Deserialize(stream);
            // After reopening, committed and uncommitted positions are equal. Nodes are read only
            // up to the committed end; any that were appended but never committed are ignored.
            CommittedEndPosition = mHeader.WritePosition;
            UncommittedEndPosition = mHeader.WritePosition;
            // Reads nodes until the committed end; parents must come before their children,
            // because AddNode looks them up by offset.
            while (stream.Position < stream.Length && stream.Position < CommittedEndPosition)
            {
                // Each record is read from the current position; the loop relies on the node's
                // Deserialize advancing the stream past the record.
                node = new ArchiveDictionaryNode();
                node.Deserialize(stream);
                AddNode(node);
            }
        }

        /// <summary>
        /// Only closes the stream; exceptions from Close are passed on to the caller.
        /// </summary>
        public void Seal()
        {
            string newPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(FilePath), "~" + System.IO.Path.GetFileName(FilePath));
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds ReadOnly while keeping the file's other attributes; ReOpen removes write protection
        /// again before opening for writing.
        /// </summary>
        private void MakeReadonly(string path)
        {
            FileAttributes fa = File.GetAttributes(path);
            fa |= FileAttributes.ReadOnly;
            File.SetAttributes(path, fa);
        }

        /// <summary>
        /// The writer is flushed when disposed. Since no XmlWriterSettings are given, CloseOutput
        /// keeps its default of false and the stream stays open.
        /// </summary>
        public void SaveXml(Stream stream)
        {
            using (XmlWriter writer = XmlWriter.Create(stream))
            {
                SaveXml(Root, writer);
            }
        }

        /// <summary>
        /// A null node writes nothing, so a dictionary without a root produces no elements. Each
        /// node becomes an element named after its NodeType, with its children nested inside.
        /// </summary>
        private void SaveXml(ArchiveDictionaryNode node, XmlWriter writer)
        {
            if (node != null)
            {
                writer.WriteStartElement(node.Type.ToString());
                writer.WriteAttributeString("Key", node.Key);
                writer.WriteAttributeString("Offset", node.Offset.ToString());
                writer.WriteAttributeString("Length", node.Length.ToString());
                writer.WriteAttributeString("ParentOffset", node.ParentOffset.ToString());
                if (node.Properties != null && node.Properties.Count > 0)
                {
                    writer.WriteStartElement("Attributes");
                    foreach (KeyValuePair<string, object> prop in node.Properties)
                    {
                        writer.WriteStartElement("Attribute");
                        writer.WriteAttributeString("Name", prop.Key);
                        // Null values become empty strings; other values use ToString, so dates
                        // follow the current culture's format.
                        writer.WriteAttributeString("Value", (prop.Value ?? "").ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                foreach (ArchiveDictionaryNode childNode in node.Children)
                    SaveXml(childNode, writer);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Hängt einen gelesenen Knoten in den Baum ein
        /// </summary>
        /// <param name="node">Der Knoten</param>
        private void AddNode(ArchiveDictionaryNode node)
        {
            if (node.Type == ArchiveDictionaryNode.NodeType.Root)
            {
                mRoot = node;
                // The root is registered by offset so that patient records can find it.
                mNodesByPosition[node.Offset] = node;
                return;
            }

            if (mNodesByPosition.ContainsKey(node.ParentOffset))
            {
                ArchiveDictionaryNode parentNode = mNodesByPosition[node.ParentOffset];
                switch (node.Type)
                {
                    // These types can be parents of later records, so their offsets are
                    // registered.
                    case ArchiveDictionaryNode.NodeType.Study:
                    case ArchiveDictionaryNode.NodeType.Series:
                    case ArchiveDictionaryNode.NodeType.Image:
                        parentNode.Add(node);
                        mNodesByPosition[node.Offset] = node;
                        break;
                    case ArchiveDictionaryNode.NodeType.Patient:
                        {
                            // Patients can be written again when their data changes; a later
                            // record with the same key updates the node already in the tree
                            // instead of adding a duplicate. The new record's offset then maps
                            // to that tree node, so later children find it.
                            ArchiveDictionaryNode eh = parentNode.Find(node.Key);
                            if (eh != null)
                            {
                                eh.UpdateProperties(node);
                                mNodesByPosition[node.Offset] = eh;
                            }
                            else
                            {
                                parentNode.Add(node);
                                mNodesByPosition[node.Offset] = node;
                            }
                            break;
                        }
                    // Other types, such as the data records passed to AddImageData, are attached
                    // but not registered, so no later record can name them as parent.
                    default:
                        parentNode.Add(node);
                        break;
                }
            }
        }

        /// <summary>
        /// Only queues the root; it reaches the stream when SaveNewNodes runs.
        /// </summary>
        private ArchiveDictionaryNode AddRoot()
        {
            ArchiveDictionaryNode root = new ArchiveDictionaryNode(ArchiveDictionaryNode.NodeType.Root, "ROOT");
            mNewNodes.Add(root);
            mRoot = root;
            UncommittedItems++;
            return root;
        }

        /// <summary>
        /// Patients are keyed under the root by the decimal text of internalID. A new patient is
        /// created and attached. An existing one is queued again only when the external ID, name,
        /// given name or birthday differ, with null strings treated as empty. A queued-again
        /// patient is written as a second record with the same key, which AddNode merges when
        /// reading. The node is returned in every case.
        /// </summary>
        public ArchiveDictionaryNode AddPatient(int internalID, string externalID, string name, string givenName, DateTime birhDay)
        {
            ArchiveDictionaryNode node = mRoot.Find(internalID.ToString());
            bool bi = false;
            bool md = false;

            if (node == null)
            {
                node = new ArchiveDictionaryNode(ArchiveDictionaryNode.NodeType.Patient, internalID.ToString());
                bi = true;
            }
            else
            {
                string eId = (node.Properties[PropertyTag.ExternalID.ToString()] as string) ?? "";
                string nam = (node.Properties[PropertyTag.Name.ToString()] as string) ?? "";
                string gNam = (node.Properties[PropertyTag.GivenName.ToString()] as string) ?? "";
                // The stored birthday must be a DateTime, as AddPatient sets it.
                DateTime db = (DateTime)(node.Properties[PropertyTag.BithDay.ToString()]);
                // Example: stored name "Doe" and incoming name null gives "Doe" != "", so md is
                // true and the node is queued with a null name.
                md = (eId != (externalID ?? "") || nam != (name ?? "") || gNam != (givenName ?? "") || db != birhDay);
            }
            if (bi || md)
            {
                node.Properties[PropertyTag.ExternalID.ToString()] = externalID ;
                node.Properties[PropertyTag.Name.ToString()] = name ;
                node.Properties[PropertyTag.GivenName.ToString()] = givenName;
                node.Properties[PropertyTag.BithDay.ToString()] = birhDay ;
                // ParentOffset is set again so the new record points at the root's offset.
                node.ParentOffset = this.Root.Offset;
                // Only a new patient is attached; a changed one is already in the tree and is
                // updated in place.
                if (bi)
                    this.Root.Add(node);
                mNewNodes.Add(node);
                UncommittedItems++;
            }

            return node;
        }

        /// <summary>
        /// An existing study with the same UID is returned unchanged, without the new description,
        /// date or modality. Only a new study is attached, queued and counted.
        /// </summary>
        public ArchiveDictionaryNode AddStudy(ArchiveDictionaryNode patient, string uid, string description, DateTime studyDateTime, string modality)
        {
            ArchiveDictionaryNode node = patient.Find(uid);
            if (node == null)
            {
                node = new ArchiveDictionaryNode(ArchiveDictionaryNode.NodeType.Study, uid);

                node.Properties[PropertyTag.Description.ToString()] = description;
                node.Properties[PropertyTag.StudyDateTime.ToString()] = studyDateTime;
                node.Properties[PropertyTag.Modality.ToString()] = modality;

                node.ParentOffset = patient.Offset;
                patient.Add(node);
                mNewNodes.Add(node);
                UncommittedItems++;
            }
            return node;
        }

        /// <summary>
        /// Same pattern as AddStudy, keyed by UID under the study; KKID is stored as an int.
        /// </summary>
        public ArchiveDictionaryNode AddSeries(ArchiveDictionaryNode study, string uid, string description, int KKID)
        {
            ArchiveDictionaryNode node = study.Find(uid);
            if (node == null)
            {
                node = new ArchiveDictionaryNode(ArchiveDictionaryNode.NodeType.Series, uid);
                node.Properties[PropertyTag.Description.ToString()] = description;
                node.Properties[PropertyTag.KKID.ToString()] = KKID;
                node.ParentOffset = study.Offset;
                study.Add(node);
                mNewNodes.Add(node);
                UncommittedItems++;
            }
            return node;
        }

        /// <summary>
        /// Keyed by the text of id. The new node is queued and points at the series through
        /// ParentOffset, but it is not added to series.Children. So series.Find does not see it
        /// before the stream is read back, and AddNode attaches it then.
        /// </summary>
        public ArchiveDictionaryNode AddSeriesSettings(ArchiveDictionaryNode series, int id, long offset, int length, int seriesID)
        {
            ArchiveDictionaryNode node = series.Find(id.ToString());

            if (node == null)
            {
                node = new ArchiveDictionaryNode(ArchiveDictionaryNode.NodeType.SeriesSettings, id.ToString());

                node.Properties[PropertyTag.Offset.ToString()] = offset;
                node.Properties[PropertyTag.Length.ToString()] = length;
                node.Properties[PropertyTag.SeriesID.ToString()] = seriesID;
                node.ParentOffset = series.Offset;
                mNewNodes.Add(node);
                UncommittedItems++;
            }
            return node;
        }


        /// <summary>
        /// Keyed by UID under the series; ImageID and ImageSortKey are stored as ints.
        /// </summary>
        public ArchiveDictionaryNode AddImage(ArchiveDictionaryNode series, string uid, int imageID, int imageSortKey)
        {
            ArchiveDictionaryNode node = series.Find(uid);
            if (node == null)
            {
                node = new ArchiveDictionaryNode(ArchiveDictionaryNode.NodeType.Image, uid);
                node.Properties[PropertyTag.ImageID.ToString()] = imageID;
                node.Properties[PropertyTag.ImageSortKey.ToString()] = imageSortKey;
                node.ParentOffset = series.Offset;
                series.Add(node);
                mNewNodes.Add(node);
                UncommittedItems++;
            }
            return node;
        }

        /// <summary>
        /// The caller picks the node type, and the key is the text of id. When read back, a record
        /// whose type is not Study, Series, Image or Patient is attached to its parent but not
        /// registered by offset.
        /// </summary>
        public ArchiveDictionaryNode AddImageData(ArchiveDictionaryNode image, ArchiveDictionaryNode.NodeType nodeType, int id, long offset, int length, int imageID)
        {
            ArchiveDictionaryNode node = image.Find(id.ToString());

            if (node == null)
            {
                node = new ArchiveDictionaryNode(nodeType, id.ToString());

                node.Properties[PropertyTag.Offset.ToString()] = offset;
                node.Properties[PropertyTag.Length.ToString()] = length;
                node.Properties[PropertyTag.ImageID.ToString()] = imageID;
                node.ParentOffset = image.Offset;
                image.Add(node);
                mNewNodes.Add(node);
                UncommittedItems++;
            }
            return node;
        }
        #endregion
    }
}
