/*
 * Holds data as a list of byte arrays in one of two layouts: stripped, one array per part, or
 * joined, a single array of header (version, type, original size, compressor, file extension),
 * Int32 part count, each part as Int32 length plus bytes, and a 20-byte hash footer. Data may
 * instead come lazily from an extension stream provider, including a cache file. CheckData loads
 * and strips before the indexer, Count or Buffer hand out parts, while the byte[] conversion joins
 * them. Serialize streams the joined layout from buffers or provider, optionally deflating or
 * inflating the body through nested hashing wrappers that must complete innermost first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using de.syriRia.Common.IO;
using de.syriRia.Common.Interfaces;
using de.syriRia.Diagnostics;
using de.syriRia.Net;

namespace de.syriRia.Common
{
    /// <summary>
    /// Every constructor is private, so instances come only from the static factories, DBNull and
    /// the byte[] conversion. Enumeration yields the parts in stripped form, and CompareTo orders
    /// instances by the length of their joined block.
    /// </summary>
    [Serializable]
    public class BulkData : IEnumerable<byte[]>, IComparable
    {
        /// <summary>
        /// Storage states stored as Int16. The legacy values sit at 1000 plus an offset, 1018 to
        /// 1021, and are exactly the four that IsLegacyArchive recognizes.
        /// </summary>
        public enum Status : short
        {
            None = 0,
            Storage = 1,
            Archive = 2,
            // archive states of 004's DomainState.GetAccessor: Filing has its own storage manager, the others go to the legacy archive accessor
            Filing = 3,
            ArchiveDeleted = 4,
            ArchiveReadOnly = 5,
            ArchiveTransfer = 6,
            ArchiveVerification = 7,
            // a very few equalent to pre 3.0
            LegacyArchive = 1000 + 18,
            LegacyArchivePacs = 1000 + 19,
            LegacyArchiveThumb = 1000 + 20,
            LegacyArchiveDicom30 = 1000 + 21,
        }

        /// <summary>
        /// Written into the header as an Int16: None 0, Deflate 1, Crusher 2, ZLib 3. Only Deflate
        /// is produced here, through MSDeflate.Method. When a joined block is parsed, any value
        /// other than None marks the data as compressed.
        /// </summary>
        public enum CompressionMethod : short
        {
            None,
            Deflate,
            Crusher,
            ZLib
        }

        /// <summary>
        /// Category passed to every Verboser log line written by this class and its nested
        /// evaluators.
        /// </summary>
        private const string VCAT = "PROT";
        /// <summary>
        /// Chunk size that ForwardStream copies with, and the upper bound of the initial
        /// MemoryStream capacity in ReadPart.
        /// </summary>
        private const int HugeBufferSize = 65536;

        /// <summary>
        /// Process-wide mode shared by all instances. When it is MasterServer, the Extension getter
        /// never creates a cache file provider.
        /// </summary>
        private static ModeOfOperation _OpMode = ModeOfOperation.Client;

        public static ModeOfOperation OpMode
        {
            get { return _OpMode; }
            set { _OpMode = value; }
        }

        /// <summary>
        /// Shared source of instance ordinals, advanced atomically in the parameterless
        /// constructor. On a master host the first ordinal issued is 1000001, otherwise it is 1, so
        /// the two ranges stay apart for the first million instances.
        /// </summary>
        private static int mCounter = MdApplicationContext.Host.OpMode.IsMaster ? 1000000 : 0;

        /// <summary>
        /// Requested treatment of the body between header and footer. ChooseAction turns MayDeflate
        /// into Deflate and MayInflate into Inflate when its conditions hold. It maps every other
        /// input, including an explicit Deflate or Inflate, to None, so callers pass the May values
        /// to ask for a change.
        /// </summary>
        public enum Action
        {
            None,
            Deflate,
            Inflate,
            MayDeflate,
            MayInflate,
        }

        /// <summary>
        /// Process-wide switches. mComputeHashCode and mCheckHashCode start false, so
        /// ShouldComputeHashCode and ShouldCheckHashCode return false and no hash wrappers are
        /// built. Footers then carry whatever mHashCode holds, or 20 zero bytes. mCompress gates
        /// the MayDeflate case of ChooseAction.
        /// </summary>
        private static bool mComputeOriginalHashCode = true;
        private static bool mCheckOriginalHashCode = true;
        private static bool mComputeHashCode = false;
        private static bool mCheckHashCode = false;
        private static bool mCompress = true;

        /// <summary>
        /// Common shape of the stream wrappers. The constructor replaces a caller's stream variable
        /// with a wrapper, and Complete restores the variable to the stream that was wrapped,
        /// closes the wrapper and returns the gathered hash. When wrappers are stacked, Complete
        /// must run on the innermost first, so that each one hands back the stream the next one
        /// wrapped.
        /// </summary>
        public abstract class BaseEvaluator : IDisposable
        {
            /// <summary>
            /// Shared by all evaluator types and bumped with Interlocked, so concurrent
            /// constructions get distinct ordinals. The ordinal only labels log lines.
            /// </summary>
            protected static int OrdinalCounter = 0;
            /// <summary>
            /// Buffer size handed to every evaluation stream these classes build.
            /// </summary>
            public static readonly int BufferSize = 65536; //HugeBufferSize

            protected int Ordinal;

            protected BaseEvaluator()
            {
                Ordinal = Interlocked.Increment(ref OrdinalCounter);
            }

            /// <summary>
            /// Takes the stream by ref so it can put the unwrapped stream back into the caller's
            /// variable before returning the hash.
            /// </summary>
            public abstract byte[] Complete(ref Stream stream);

            public abstract void Dispose();
        }

        public abstract class HashCodeEvaluatorBase : BaseEvaluator
        {
            protected de.syriRia.Common.IO.HashCodeEvaluator Evaluator = new de.syriRia.Common.IO.HashCodeEvaluator();
            protected Stream BaseStream = null;
            protected Stream EvalStream = null;

            /// <summary>
            /// Restores the caller's stream first, then closes the evaluation stream, then reads
            /// the value. Evaluator is cleared afterwards, so a second call returns null. Any
            /// exception is logged and also yields null rather than propagating.
            /// </summary>
            public override byte[] Complete(ref Stream stream)
            {
                byte[] result = null;
                try
                {
                    stream = BaseStream;
                    Close();
                    if (Evaluator != null)
                    {
                        Verboser.WriteLineInfo(VCAT, string.Format(" > Get Hashcode[{0}]", Ordinal));
                        result = Evaluator.GetValue() as byte[];
                        Verboser.WriteLineInfo(VCAT, string.Format(" @ Hashcode[{0}] = {1}", Ordinal, Utility.ToString(result, "x")));
                        Evaluator = null;
                    }
                }
                catch (Exception ex)
                {
                    Verboser.WriteLineError(VCAT, ex);
                }
                return result;
            }

            /// <summary>
            /// Clears the field after closing, so a Dispose after Complete closes nothing a second
            /// time.
            /// </summary>
            private void Close()
            {
                if (EvalStream != null)
                {
                    EvalStream.Close();
                    EvalStream = null;
                }
            }

            public override void Dispose()
            {
                Close();
            }
        }

        /// <summary>
        /// Wraps an output stream. Bytes written through the replaced variable pass into the
        /// evaluator on their way to outStream, so the hash covers exactly what is written between
        /// construction and Complete.
        /// </summary>
        public class PushingHashCodeEvaluator : HashCodeEvaluatorBase
        {
            public PushingHashCodeEvaluator(ref Stream outStream)
            {
                Verboser.WriteLineInfo(VCAT, string.Format(" > Start evaluating Hashcode[{0}]", Ordinal));
                BaseStream = outStream;
                EvalStream = new de.syriRia.Common.IO.PushingEvalStream(Evaluator, outStream, BaseEvaluator.BufferSize);
                outStream = EvalStream;
            }
        }

        /// <summary>
        /// Wraps an input stream the same way for reads, hashing every byte the caller pulls
        /// through the replaced variable until Complete.
        /// </summary>
        public class PullingHashCodeEvaluator : HashCodeEvaluatorBase
        {
            public PullingHashCodeEvaluator(ref Stream inStream)
            {
                Verboser.WriteLineInfo(VCAT, string.Format(" > Start evaluating Hashcode[{0}]", Ordinal));
                BaseStream = inStream;
                EvalStream = new de.syriRia.Common.IO.PullingEvalStream(inStream, Evaluator, BaseEvaluator.BufferSize);
                inStream = EvalStream;
            }
        }

        /// <summary>
        /// Stacks two wrappers on an output stream: writes go first through a hashing stream, then
        /// through a DeflateStream into the original. The hash therefore covers the uncompressed
        /// bytes, which is why callers store it as the original hash code.
        /// </summary>
        public class MSDeflate : BaseEvaluator
        {
            private de.syriRia.Common.IO.HashCodeEvaluator Evaluator = new de.syriRia.Common.IO.HashCodeEvaluator();
            private Stream EvalStream = null;
            private Stream CompressStream = null;
            private Stream OriginalStream = null;

            public static CompressionMethod Method
            {
                get { return CompressionMethod.Deflate; }
            }

            public MSDeflate(ref Stream outStream)
            {
                OriginalStream = outStream;

                Verboser.WriteLineInfo(VCAT, string.Format(" > Compressing the stream[{0}]", Ordinal));
                // leaveOpen is true, so closing the DeflateStream in Close finishes the compressed
                // data without closing the stream underneath, which still has to receive the
                // footer.
                CompressStream = new System.IO.Compression.DeflateStream(outStream, System.IO.Compression.CompressionMode.Compress, true);
                outStream = CompressStream;

                Verboser.WriteLineInfo(VCAT, string.Format(" > Evaluating the original hashcode[{0}]", Ordinal));
                // Built on top of the DeflateStream, so the evaluator sees the bytes before they
                // are compressed.
                EvalStream = new de.syriRia.Common.IO.PushingEvalStream(Evaluator, outStream, BaseEvaluator.BufferSize);
                outStream = EvalStream;
            }

            /// <summary>
            /// Puts back the stream that existed before both wrappers, then closes the hashing
            /// layer and afterwards the DeflateStream, in the order the data flows. Returns the
            /// hash of the uncompressed bytes. Exceptions are logged and give null.
            /// </summary>
            public override byte[] Complete(ref Stream stream)
            {
                byte[] result = null;
                try
                {
                    stream = OriginalStream;
                    Close();
                    if (Evaluator != null)
                    {
                        Verboser.WriteLineInfo(VCAT, string.Format(" > Get Hashcode[{0}]", Ordinal));
                        result = Evaluator.GetValue() as byte[];
                        Verboser.WriteLineInfo(VCAT, string.Format(" @ Hashcode[{0}] = {1}", Ordinal, Utility.ToString(result, "x")));
                        if (CompressStream != null)
                        {
                            Verboser.WriteLineInfo(VCAT, string.Format(" @ Compressed the stream[{0}]", Ordinal));
                        }
                        Evaluator = null;
                    }
                }
                catch (Exception ex)
                {
                    Verboser.WriteLineError(VCAT, ex);
                }

                return result;
            }

            public override void Dispose()
            {
                Close();
            }

            private void Close()
            {
                if (EvalStream != null)
                {
                    EvalStream.Close();
                    EvalStream = null;
                }

                if (CompressStream != null)
                {
                    CompressStream.Close();
                    CompressStream = null;
                }
            }
        }

        /// <summary>
        /// Mirror of MSDeflate for reading. Reads from the replaced variable come out of a
        /// DeflateStream over the original input and pass through a hashing stream, so the returned
        /// hash covers the decompressed bytes.
        /// </summary>
        public class MSInflate : BaseEvaluator
        {
            private de.syriRia.Common.IO.HashCodeEvaluator Evaluator = new de.syriRia.Common.IO.HashCodeEvaluator();
            private Stream EvalStream = null;
            private Stream DecompressStream = null;
            private Stream InStream = null;

            public static CompressionMethod Method
            {
                get { return CompressionMethod.Deflate; }
            }

            public MSInflate(ref Stream inStream)
            {
                InStream = inStream;

                Verboser.WriteLineInfo(VCAT, string.Format(" > Decompressing the stream"));
                // leaveOpen is true, so the input stays open after Complete and the footer can
                // still be read from it.
                DecompressStream = new System.IO.Compression.DeflateStream(inStream, System.IO.Compression.CompressionMode.Decompress, true);
                inStream = DecompressStream;

                Verboser.WriteLineInfo(VCAT, string.Format(" > Evaluating the hashcode"));
                EvalStream = new de.syriRia.Common.IO.PullingEvalStream(inStream, Evaluator, BaseEvaluator.BufferSize);
                inStream = EvalStream;
            }

            /// <summary>
            /// Returns the caller's variable to the raw input, at whatever position the
            /// DeflateStream left it, closes both layers, and yields the hash of the decompressed
            /// bytes, or null on an exception.
            /// </summary>
            public override byte[] Complete(ref Stream stream)
            {
                byte[] result = null;
                try
                {
                    stream = InStream;
                    Close();
                    if (Evaluator != null)
                    {
                        Verboser.WriteLineInfo(VCAT, string.Format(" > Get Hashcode[{0}]", Ordinal));
                        result = Evaluator.GetValue() as byte[];
                        Verboser.WriteLineInfo(VCAT, string.Format(" @ Hashcode[{0}] = {1}", Ordinal, Utility.ToString(result, "x")));
                        if (DecompressStream != null)
                        {
                            Verboser.WriteLineInfo(VCAT, string.Format(" @ Decompressed the stream"));
                        }
                        Evaluator = null;
                    }
                }
                catch (Exception ex)
                {
                    Verboser.WriteLineError(VCAT, ex);
                }
                return result;
            }

            public override void Dispose()
            {
                Close();
            }

            private void Close()
            {
                if (EvalStream != null)
                {
                    EvalStream.Close();
                    EvalStream = null;
                }

                if (DecompressStream != null)
                {
                    DecompressStream.Close();
                    DecompressStream = null;
                }
            }
        }

        /// <summary>
        /// Lock object for buffer access, header and footer parsing and serialization.
        /// SetObjectData replaces it with a new object.
        /// </summary>
        public object SyncRoot;
        private short mVersion;
        private DataTypeConstants mType;
        /// <summary>
        /// Size written into the header. It is set to SerializedSize whenever the buffers change,
        /// and it is read back from joined headers.
        /// </summary>
        private int mOriginalSize;
        /// <summary>
        /// Hash of the body before compression. It is set from MSDeflate when deflating and
        /// compared against the result of MSInflate when inflating.
        /// </summary>
        private byte[] mOriginalHashCode;
        /// <summary>
        /// Value carried in the 20-byte footer.
        /// </summary>
        private byte[] mHashCode;
        private CompressionMethod mCompressor;
        private string mFileExtension;
        private int mOrdinal;
        private bool mCompressed;
        /// <summary>
        /// Starts true, so an instance with neither buffers nor provider counts as joined until
        /// data is assigned or loaded.
        /// </summary>
        private bool mJoined = true;
        private CacheInfo mCacheInfo;
        private string mTransferOption;
        private bool mIsDBNull;
        /// <summary>
        /// Either the stripped parts or the single joined block. Neither this list nor the
        /// extension below is part of runtime serialization.
        /// </summary>
        [NonSerialized]
        private List<byte[]> mBuffers;
        [NonSerialized]
        private object mExtension = null;

        /// <summary>
        /// Returns a fresh instance on each call, with the DBNull flag set and no buffers.
        /// </summary>
        public static BulkData DBNull
        {
            get { return new BulkData(true); }
        }

        /// <summary>
        /// A null reference is not DBNull; only an instance carrying the flag is.
        /// </summary>
        public static bool IsDBNull(BulkData data)
        {
            return ((data != null) && data.mIsDBNull);
        }

        /// <summary>
        /// True for a null reference or an instance where neither buffers nor a value provider hold
        /// data.
        /// </summary>
        public static bool IsNull(BulkData data)
        {
            return ((data == null) || (!data.HasValue));
        }

        /// <summary>
        /// Reading Buffer runs CheckData, which may load from the provider or strip a joined block
        /// before the length test is made.
        /// </summary>
        public static bool IsNullOrEmpty(BulkData data)
        {
            return ((data == null) || (!data.HasValue) || (data.Buffer.Length == 0));
        }

        /// <summary>
        /// Returns the first stripped part, or null when there is no value.
        /// </summary>
        public static byte[] GetBuffer(BulkData data)
        {
            if (!IsNull(data))
                return data.Buffer;
            else
                return null;
        }

        #region Construction Methods

        /// <summary>
        /// Every other constructor chains here. It sets the default transfer option, which differs
        /// from the one WantsCompression looks for, creates SyncRoot and takes the next ordinal.
        /// </summary>
        private BulkData()
        {
            try
            {
                this.TransferOption = "BB7C1D9E-063A-4c46-A2B5-277D60A7704C";
                SyncRoot = new object();
                mOrdinal = Interlocked.Increment(ref mCounter);
                string trace = string.Format(">bulkdata[{0}] NEW", mOrdinal);
                System.Diagnostics.Trace.WriteLine(trace);
                Verboser.WriteLineInfo(VCAT, trace);

            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Sets the DBNull flag; the argument only selects this overload.
        /// </summary>
        private BulkData(bool isDBNull)
            : this()
        {
            mIsDBNull = true;
        }

        private BulkData(DataTypeConstants type)
            : this()
        {
            mType = type;
        }

        /// <summary>
        /// Joined is cleared before Buffer is assigned, because the setter computes SerializedSize,
        /// which would otherwise parse the array as a joined block. OriginalSize then holds the
        /// stripped size: for a 100-byte array that is HeaderSize + 4 + 4 + 100 + 20.
        /// </summary>
        private BulkData(byte[] buffer)
            : this()
        {
            Joined = false;
            Buffer = buffer;
            OriginalSize = SerializedSize;
        }

        /// <summary>
        /// Assigning Extension copies the joined state, size and compression flag from a value
        /// provider and drops any buffers.
        /// </summary>
        private BulkData(IBulkDataStreamProvider extension)
            : this()
        {
            Extension = extension;
            Trace.WriteLine(string.Format(">bulkdata[{0}] ctor() -OriginalSize = ", Ordinal, OriginalSize));
        }

        /// <summary>
        /// Copies references. The new instance shares the source's buffer list and extension
        /// object, so parts added through one are seen by the other. mFileExtension,
        /// mTransferOption and mIsDBNull are not taken over; TransferOption keeps the default set
        /// by the parameterless constructor.
        /// </summary>
        private BulkData(BulkData data)
            : this()
        {
            Trace.WriteLine(string.Format(">BulkData[{0}] Get Data from BulkData[{1}]", mOrdinal, data.Ordinal));
            mVersion = data.mVersion;
            mType = data.mType;
            mOriginalSize = data.mOriginalSize;
            mOriginalHashCode = data.mOriginalHashCode;
            mHashCode = data.mHashCode;
            mCompressor = data.mCompressor;
            mJoined = data.mJoined;
            mCompressed = data.mCompressed;
            mCacheInfo = data.mCacheInfo;
            mBuffers = data.mBuffers;
            mExtension = data.mExtension;
        }

        /// <summary>
        /// The outer array's elements go into a new list, so replacing entries of that array later
        /// does not affect the instance, though each part array is shared. For example, parts of
        /// 100 and 50 bytes give OriginalSize HeaderSize + 4 + 104 + 54 + 20.
        /// </summary>
        private BulkData(params byte[][] buffers)
            : this()
        {
            mBuffers = new List<byte[]>();
            for (int n = 0; n < buffers.Length; n++)
            {
                mBuffers.Add(buffers[n]);
            }

            Joined = false;
            OriginalSize = SerializedSize;
        }

        /// <summary>
        /// Empty instance of the given type. Joined is still true, and there is neither buffer nor
        /// extension.
        /// </summary>
        public static BulkData Create(DataTypeConstants type)
        {
            return new BulkData(type);
        }

        /// <summary>
        /// The result shares buffers and extension with the source; see the private copy
        /// constructor.
        /// </summary>
        public static BulkData Copy(BulkData data)
        {
            return new BulkData(data);
        }

        /// <summary>
        /// Treats the array as a single stripped part. The explicit byte[] conversion, by contrast,
        /// treats an array as a joined block.
        /// </summary>
        public static BulkData FromBuffer(DataTypeConstants type, byte[] buffer)
        {
            BulkData result = new BulkData(buffer);
            result.mType = type;
            return result;
        }

        public static BulkData FromBuffers(DataTypeConstants type, params byte[][] buffers)
        {
            BulkData result = new BulkData(buffers);
            result.mType = type;
            return result;
        }

        /// <summary>
        /// Carries no data itself. Type and FileExtension come from the cache entry, and the
        /// Extension getter later opens the cached file when caching is enabled and the mode is not
        /// MasterServer.
        /// </summary>
        public static BulkData FromCacheInfo(CacheInfo info)
        {
            BulkData result = new BulkData();
            result.CacheInfo = info;
            result.Type = info.Type;
            result.FileExtension = info.FileExtension;
            return result;
        }

        /// <summary>
        /// Goes through the Extension setter, so joined state, size and compression flag come from
        /// the provider when it is a value provider.
        /// </summary>
        public static BulkData FromStreamProvider(IBulkDataStreamProvider extension)
        {
            BulkData result = new BulkData(extension);
            Trace.WriteLine(string.Format(">bulkdata[{0}] FromStreamProvider() - OriginalSize = ", result.Ordinal, result.OriginalSize));
            return result;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Drops all parts and sets OriginalSize to 0. An extension, if any, stays, so the next
        /// CheckData can reload from it.
        /// </summary>
        public void ClearBuffer()
        {
            Buffer = null;
        }

        /// <summary>
        /// CheckData runs first, so provider data or a joined block is turned into parts before the
        /// new part is appended. OriginalSize is then recomputed; on stripped parts it grows by 4
        /// plus the new part's length.
        /// </summary>
        public void AddBuffer(byte[] buffer)
        {
            lock (SyncRoot)
            {
                CheckData();
                Buffers.Add(buffer);
                Trace.WriteLine("Original Size Changed");
                OriginalSize = SerializedSize;
            }
        }

        /// <summary>
        /// False for a missing list, an empty list or a null first entry, the states that
        /// ClearBuffer and the Buffer setter leave behind.
        /// </summary>
        private bool HasDataInBuffers { get { return ((mBuffers != null) && (mBuffers.Count > 0) && (mBuffers[0] != null)); } }

        /// <summary>
        /// Brings the instance into stripped form. With no usable buffer and a stream provider that
        /// has a value, it reads the provider: a raw file's bytes become one part, and for Pixel
        /// data a one-byte part holding 1 goes before it to match the image header layout. A joined
        /// stream is parsed into its parts, and any other stream becomes a single part. Otherwise,
        /// while Joined is set, ForceStrip splits the joined buffer.
        /// </summary>
        private void CheckData()
        {
            Trace.WriteLine(string.Format(">bulkdata[{0}] CheckData", mOrdinal));
            IBulkDataStreamProvider extension = Extension as IBulkDataStreamProvider;
            if ((!HasDataInBuffers) && (extension != null))
            {
                if (extension.HasValue)
                {
                    Stream inStream = extension.GetStream();
                    try
                    {
                        if (inStream != null)
                        {
                            // Clears any stale list and resets OriginalSize to 0, because the
                            // deserializers below append to Buffers.
                            Buffer = null;
                            if (extension as IBulkDataRawFileProvider != null) // raw data from files has no stored joined header
                            {
                                if (Type == DataTypeConstants.Pixel)
                                {
                                    Buffers.Add(new byte[] { 1 });
                                }
                                DeserializeStrippedData(inStream, (int)inStream.Length, false);
                            }
                            else if (extension.IsJoined)
                            {
                                DeserializeJoinedData(inStream, (int)inStream.Length, true);
                            }
                            else
                            {
                                DeserializeStrippedData(inStream, (int)inStream.Length, false);
                            }
                        }
                    }
                    finally
                    {
                        // The provider's stream is closed only when the provider owns it.
                        if ((extension.OwnsStream) && (inStream != null))
                        {
                            inStream.Close();
                        }
                    }
                }
            }
            else if (Joined)
            {
                ForceStrip();
            }
        }
        /// <summary>
        /// After CheckData this is the first stripped part. For Pixel data loaded from a raw file,
        /// that is the one-byte marker part rather than the pixels.
        /// </summary>
        public byte[] Buffer
        {
            get
            {
                lock (SyncRoot)
                {
                    CheckData();
                    return ((mBuffers == null) || (mBuffers.Count == 0)) ? null : mBuffers[0];
                }
            }
            // Replaces all parts with one array and recomputes OriginalSize under the current
            // Joined value. Null clears everything and sets the size to 0.
            private set
            {
                lock (SyncRoot)
                {
                    if (value != null)
                    {
                        Buffers = new List<byte[]>();
                        Buffers.Add(value);
                        OriginalSize = SerializedSize;
                    }
                    else
                    {
                        Buffers = null;
                        OriginalSize = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Creates the list on first access, so this property never returns null, unlike mBuffers.
        /// </summary>
        protected virtual List<byte[]> Buffers
        {
            get
            {
                if (mBuffers == null)
                {
                    mBuffers = new List<byte[]>();
                }
                return mBuffers;
            }
            set { mBuffers = value; }
        }

        public short Version
        {
            get { return mVersion; }
            set { mVersion = value; }
        }

        public DataTypeConstants Type
        {
            get { return mType; }
            set { mType = value; }
        }

        public int OriginalSize
        {
            get { return mOriginalSize; }
            set
            {
                Trace.WriteLine(string.Format("Original Size Changed: New Value = {0}", value));
                mOriginalSize = value;
            }
        }

        public byte[] OriginalHashCode
        {
            get { return mOriginalHashCode; }
            set { mOriginalHashCode = value; }
        }

        public byte[] HashCode
        {
            get { return mHashCode; }
            set { mHashCode = value; }
        }

        public CompressionMethod Compressor
        {
            get { return mCompressor; }
            set { mCompressor = value; }
        }

        /// <summary>
        /// Leading dots are trimmed, so ".dcm" and "dcm" store the same value, and null or empty
        /// becomes null. HeaderSize depends on this value, so changing it moves where a joined
        /// block's count and footer are looked for.
        /// </summary>
        public string FileExtension
        {
            get { return mFileExtension; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    mFileExtension = value.TrimStart('.');
                }
                else
                {
                    mFileExtension = null;
                }
            }
        }

        /// <summary>
        /// SetObjectData overwrites it with the ordinal sent by the other side.
        /// </summary>
        public int Ordinal
        {
            get { return mOrdinal; }
            set { mOrdinal = value; }
        }

        public bool Joined
        {
            get { return mJoined; }
            set { mJoined = value; }
        }

        public bool Compressed
        {
            get { return mCompressed; }
            set { mCompressed = value; }
        }

        public CacheInfo CacheInfo
        {
            get { return mCacheInfo; }
            set { mCacheInfo = value; }
        }

        public string TransferOption
        {
            get { return mTransferOption; }
            set { mTransferOption = value; }
        }

        /// <summary>
        /// Lazily creates a read-only file provider for the cached copy when no extension is set,
        /// the mode is not MasterServer, caching is enabled and CacheInfo is present. Without a
        /// file extension the path is looked up by id and type; with one it is built from the cache
        /// entry and that extension.
        /// </summary>
        public object Extension
        {
            get
            {
                if ((mExtension == null) && (OpMode != ModeOfOperation.MasterServer) && (CacheManager.Enabled) && (mCacheInfo != null))
                {
                    string cachePath = null;

                    if (string.IsNullOrEmpty(FileExtension))
                        cachePath = CacheManager.FindPath(mCacheInfo.Id, mCacheInfo.Type);
                    else
                        cachePath = CacheManager.GetPath(mCacheInfo, FileExtension);
                    // Stored in mExtension, so the lookup happens once per instance unless the
                    // extension is replaced.
                    mExtension = new FileStreamProvider(cachePath, FileAccess.Read, FileShare.Read, true, true);
                }
                return mExtension;
            }

            set
            {
                // Assigning null removes the provider; once CacheInfo is set, the getter can
                // recreate one from the cache.
                mExtension = value;

                var ext = mExtension as IBulkDataRawFileProvider;
                if (ext != null)
                {
                    // Path.GetExtension includes the dot, which the FileExtension setter trims. A
                    // path without an extension gives an empty string and so a null FileExtension.
                    FileExtension = Path.GetExtension(ext.Path ?? "");
                }
                var val = mExtension as IBulkDataValueProvider;
                if (val != null)
                {
                    // Buffers are dropped so HasDataInBuffers turns false and the next CheckData
                    // reads from the provider.
                    if (HasDataInBuffers)
                        ClearBuffer();
                    Joined = val.IsJoined;
                    // A joined provider reports the size from its header as OriginalLength; a raw
                    // one is measured by its byte Length.
                    if (val.IsJoined)
                    {
                        OriginalSize = (int)val.OriginalLength;
                    }
                    else
                    {
                        OriginalSize = (int)val.Length;
                    }
                    Compressed = val.IsCompressed;
                }
            }
        }

        /// <summary>
        /// Reading Extension here can create the cache file provider as a side effect.
        /// </summary>
        public bool HasValue
        {
            get
            {
                var ext = Extension as IBulkDataValueProvider;
                return HasDataInBuffers || ((ext != null) && (ext.HasValue));
            }
        }

        #endregion

        #region Collection Methods & Properties

        /// <summary>
        /// The index is checked against the parts after CheckData, so it always addresses stripped
        /// parts. Out of range, including negative, throws IndexOutOfRangeException.
        /// </summary>
        public byte[] this[int index]
        {
            get
            {
                CheckData();

                if ((index < 0) || (index >= Buffers.Count))
                {
                    throw new IndexOutOfRangeException();
                }

                return Buffers[index];
            }
            set
            {
                // The setter also strips first, then replaces one part and recomputes
                // OriginalSize.
                CheckData();
                if ((index < 0) || (index >= Buffers.Count))
                {
                    throw new IndexOutOfRangeException();
                }
                Buffers[index] = value;
                OriginalSize = SerializedSize;
            }
        }

        /// <summary>
        /// Counts the parts after CheckData, and gives 0 when no list exists.
        /// </summary>
        public virtual int Count
        {
            get
            {
                CheckData();

                if (mBuffers == null)
                {
                    return 0;
                }

                return mBuffers.Count;
            }
        }

        /// <summary>
        /// Count is re-read on each step, and with it CheckData, so the loop follows the list as it
        /// stands at each iteration.
        /// </summary>
        public IEnumerator<byte[]> GetEnumerator()
        {
            CheckData();
            for (int n = 0; n < Count; ++n)
            {
                yield return Buffers[n];
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Size of the joined layout, found in one of three ways: from the provider when no buffer
        /// is held, by walking the length fields of a joined block, or by summing the stripped
        /// parts.
        /// </summary>
        public virtual int SerializedSize
        {
            get
            {
                lock (SyncRoot)
                {
                    int result = 0;

                    if (!HasDataInBuffers)
                    {
                        IBulkDataValueProvider ext = Extension as IBulkDataValueProvider;
                        if (ext != null)
                        {
                            if (ext.IsJoined)
                            {
                                // A joined provider's length already includes header and footer.
                                result = (int)ext.Length;
                            }
                            else
                            {
                                if (Type == DataTypeConstants.Pixel) // add image header
                                {

                                    // Raw Pixel data gains the image header that
                                    // TrySerializeExtension writes: count 2, length 1, the marker
                                    // byte, then the data's own length. For example, 1000 raw
                                    // bytes give HeaderSize + 13 + 1000 + 20.
                                    result = HeaderSize + 4 + 4 + 1 + 4 + (int)ext.Length + FooterSize;
                                }
                                else
                                {
                                    // Other raw data gets count 1 and a single length field, so
                                    // 1000 bytes give HeaderSize + 8 + 1000 + 20.
                                    result = HeaderSize + 4 + 4 + (int)ext.Length + FooterSize;
                                }
                            }
                        }
                    }
                    else if (Joined)
                    {
                        // Walks the joined block: skips the header, reads the count, then for each
                        // part reads its length and jumps over its bytes. For example, HeaderSize
                        // 14, count 2 and parts of 10 and 6 bytes give 14 + 4 + 4 + 10 + 4 + 6 +
                        // 20 = 62.
                        int offset = HeaderSize;
                        int count = Binary.ReadInt32(Buffers[0], ref offset);
                        for (int n = 0; n < count; ++n)
                        {
                            int buffer = Binary.ReadInt32(Buffers[0], ref offset);
                            offset += buffer;
                        }
                        offset += FooterSize;
                        result = offset;
                    }
                    else
                    {
                        // Stripped parts: header, count field, then 4 bytes plus the length for
                        // each part, then the footer. The foreach runs through GetEnumerator and
                        // so through CheckData.
                        result = HeaderSize + sizeof(Int32);
                        foreach (byte[] buffer in this)
                        {
                            result += sizeof(Int32) + buffer.Length;
                        }

                        result += FooterSize;
                    }

                    return result;
                }
            }
        }

        #region IComparable Member

        /// <summary>
        /// Null ordering: both sides without data give 0, a null argument gives -1, and no data on
        /// this side gives 1. A BulkData without value also gives -1. A raw byte[] is compared
        /// directly, and any other type gives 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            int result = 0;

            byte[] thisBuffer = null;
            byte[] thatBuffer = null;

            // The cast runs the byte[] operator, which may join the buffers or load the provider
            // before comparing.
            thisBuffer = (byte[])this;

            if ((obj == null) && (thisBuffer == null))
            {
                return 0;
            }

            if (obj == null)
            {
                return -1;
            }

            if (thisBuffer == null)
            {
                return 1;
            }

            if (obj is BulkData)
            {
                thatBuffer = (byte[])(BulkData)obj;
                if (thatBuffer == null)
                {
                    // An instance without value sorts like null.
                    result = -1;
                }
            }
            else if (obj is byte[])
            {
                thatBuffer = obj as byte[];
            }
            else
            {
                result = 1;
            }

            if (result == 0)
            {
                // Only lengths order the values, so 10 bytes against 12 gives -1. Equal lengths
                // give 0 only for the very same array; two distinct arrays of equal length give 1
                // whatever their content.
                result = thisBuffer.Length.CompareTo(thatBuffer.Length);
                if (result == 0)
                {
                    result = (thisBuffer == thatBuffer) ? 0 : 1;
                }
            }

            return result;
        }

        #endregion
        /// <summary>
        /// Casts the raw stored number, so 1018 to 1021 count as legacy and every other value,
        /// defined in Status or not, does not.
        /// </summary>
        public static bool IsLegacyArchive(Int16 value)
        {
            return IsLegacyArchive((Status)value);
        }
        public static bool IsLegacyArchive(Status value)
        {
            return ((value == Status.LegacyArchive)
                 || (value == Status.LegacyArchivePacs)
                 || (value == Status.LegacyArchiveThumb)
                 || (value == Status.LegacyArchiveDicom30));
        }
        #region ISerializationEx Member

        /// <summary>
        /// Writes only metadata under SyncRoot; the buffers and extension are not included. Joined
        /// is always written as true, whatever the instance holds.
        /// </summary>
        public void GetObjectData(SerializationInfo info)
        {
            lock (SyncRoot)
            {
                info.AddValue("Version", mVersion);
                info.AddValue("Type", mType);
                info.AddValue("OriginalSize", OriginalSize);
                info.AddValue("OriginalHashCode", mOriginalHashCode);
                info.AddValue("HashCode", mHashCode);
                info.AddValue("Compressor", mCompressor);
                info.AddValue("FileExtension", mFileExtension);
                info.AddValue("Ordinal", mOrdinal);
                info.AddValue("Joined", true);
                info.AddValue("Compressed", mCompressed);
                info.AddValue("CacheInfo", this.CacheInfo, typeof(CacheInfo));
                info.AddValue("TransferOption", this.TransferOption);

                // better info if finding to big bulkdatas
                string trace = string.Format(">BulkData[{0}].GetObjectData: VERSION = {1}, TYPE = {2}, ORIGSIZE = {3}, ORIGHASHCODE = {4}, HASHCODE = {5}, COMPRESSOR = {6}, FILEEXT = {7}, JOINED = {8}, COMPRESSED = {9}",
                                             mOrdinal,
                                             mVersion,
                                             mType,
                                             OriginalSize,
                                             Utility.ToString(mOriginalHashCode, "x") ?? "<null>",
                                             Utility.ToString(mHashCode, "x") ?? "<null>",
                                             mCompressor,
                                             mFileExtension ?? "<null>",
                                             true,
                                             mCompressed);

                Trace.WriteLine(trace);
                Verboser.WriteLineInfo(VCAT, trace);
            }
        }


        /// <summary>
        /// Restores the metadata written by GetObjectData. A fresh SyncRoot is created first,
        /// before any member that locks on it runs. Setting FileExtension goes through the setter
        /// and trims leading dots again.
        /// </summary>
        public void SetObjectData(SerializationInfo info)
        {
            SyncRoot = new object();

            Version = info.GetInt16("Version");
            Type = (DataTypeConstants)info.GetInt16("Type");
            OriginalSize = info.GetInt32("OriginalSize");
            OriginalHashCode = info.GetValue("OriginalHashCode", typeof(byte[])) as byte[];
            HashCode = info.GetValue("HashCode", typeof(byte[])) as byte[];
            Compressor = (CompressionMethod)info.GetUInt16("Compressor");
            FileExtension = info.GetString("FileExtension");
            Ordinal = info.GetInt32("Ordinal");
            Joined = info.GetBoolean("Joined");
            Compressed = info.GetBoolean("Compressed");
            this.CacheInfo = (CacheInfo)info.GetValue("CacheInfo", typeof(CacheInfo));
            this.TransferOption = info.GetString("TransferOption");

            // better info if finding to big bulkdatas
            string trace = string.Format(">BulkData[{0}].SetObjectData: VERSION = {1}, TYPE = {2}, ORIGSIZE = {3}, ORIGHASHCODE = {4}, HASHCODE = {5}, COMPRESSOR = {6}, FILEEXT = {7}, JOINED = {8}, COMPRESSED = {9}",
                                         Ordinal,
                                         Version,
                                         Type,
                                         OriginalSize,
                                         Utility.ToString(OriginalHashCode, "x") ?? "<null>",
                                         Utility.ToString(HashCode, "x") ?? "<null>",
                                         Compressor,
                                         FileExtension ?? "<null>",
                                         Joined,
                                         Compressed);
            Trace.WriteLine(trace);
            Verboser.WriteLineInfo(VCAT, trace);
        }

        #endregion

        #region Send/Receive Methods

        /// <summary>
        /// Two Int16 fields, one Int32, another Int16 and the encoded file extension: 10 bytes plus
        /// whatever Binary.Sizeof reports for mFileExtension.
        /// </summary>
        public int HeaderSize
        {
            get
            {
                return (sizeof(Int16) + sizeof(Int16) + sizeof(Int32) + sizeof(Int16) + Binary.Sizeof(mFileExtension, Encoding.ASCII));
            }
        }

        /// <summary>
        /// Fixed at 20 bytes, the width of the stored hash code. SerializeFooter writes and
        /// DeserializeFooter reads exactly this many.
        /// </summary>
        public int FooterSize
        {
            get
            {
                return (20 );   
            }
        }

        /// <summary>
        /// Builds the header into an array of exactly HeaderSize bytes and writes it in one call,
        /// so the stream receives the size that the size calculations assume.
        /// </summary>
        private void SerializeHeader(Stream stream)
        {
            Trace.WriteLine(string.Format(">BulkData[{0}].SerializeHeader Position = {1}", mOrdinal, stream.Position));
            byte[] buffer = new byte[HeaderSize];
            SerializeHeader(buffer, 0);
            Binary.WriteBytes(stream, buffer);
        }

        /// <summary>
        /// The field order is version, type, original size, compressor, extension. Both
        /// DeserializeHeader overloads read them back in the same order, so all three must change
        /// together.
        /// </summary>
        private int SerializeHeader(byte[] buffer, int offset)
        {
            string trace = string.Format(">BulkData[{0}].SerializeHeader: VERSION = {1}, TYPE = {2}, ORIGSIZE = {3}, COMPRESSOR = {4}, FILEEXT = {5}",
                                                     mOrdinal,
                                                     mVersion,
                                                     mType,
                                                     OriginalSize,
                                                     mCompressor,
                                                     mFileExtension);
            Trace.WriteLine(trace);
            Verboser.WriteLineInfo(VCAT, trace);

            offset = Binary.WriteInt16(buffer, mVersion, offset);
            offset = Binary.WriteInt16(buffer, (Int16)mType, offset);
            offset = Binary.WriteInt32(buffer, OriginalSize, offset);
            offset = Binary.WriteInt16(buffer, (Int16)mCompressor, offset);
            offset = Binary.WriteString(buffer, mFileExtension, Encoding.ASCII, offset);
            return offset;
        }

        /// <summary>
        /// Reads the header from the stream's current position, updates the fields, and returns the
        /// bytes consumed: 10 plus the extension's encoded size, as counted by ReadString.
        /// </summary>
        private int DeserializeHeader(Stream stream)
        {
            int result = 0;

            lock (SyncRoot)
            {
                Trace.WriteLine(string.Format(">BulkData[{0}].DeserializeHeader Position = {1}", mOrdinal, stream.Position));
                mVersion = Binary.ReadInt16(stream);
                result += sizeof(Int16);
                mType = (DataTypeConstants)Binary.ReadInt16(stream);
                result += sizeof(Int16);
                mOriginalSize = Binary.ReadInt32(stream);
                result += sizeof(Int32);
                mCompressor = (CompressionMethod)Binary.ReadInt16(stream);
                result += sizeof(Int16);
                mFileExtension = Binary.ReadString(stream, Encoding.ASCII, ref result);

                string trace = string.Format(">BulkData[{0}].DeserializeHeader: VERSION = {1}, TYPE = {2}, ORIGSIZE = {3}, COMPRESSOR = {4}, FILEEXT = {5}",
                                             mOrdinal,
                                             mVersion,
                                             mType,
                                             mOriginalSize,
                                             mCompressor,
                                             mFileExtension ?? "<null>");
                Trace.WriteLine(trace);
                Verboser.WriteLineInfo(VCAT, trace);
            }
            return result;
        }

        /// <summary>
        /// Reads the same fields from the start of a joined array.
        /// </summary>
        private void DeserializeHeader(byte[] buffer)
        {
            lock (SyncRoot)
            {
                int offset = 0;
                mVersion = Binary.ReadInt16(buffer, ref offset);
                mType = (DataTypeConstants)Binary.ReadInt16(buffer, ref offset);
                mOriginalSize = Binary.ReadInt32(buffer, ref offset);
                mCompressor = (CompressionMethod)Binary.ReadInt16(buffer, ref offset);
                mFileExtension = Binary.ReadString(buffer, Encoding.ASCII, ref offset);
                string trace = string.Format(">BulkData[{0}].DeserializeHeader: VERSION = {1}, TYPE = {2}, ORIGSIZE = {3}, COMPRESSOR = {4}, FILEEXT = {5}",
                                             mOrdinal,
                                             mVersion,
                                             mType,
                                             mOriginalSize,
                                             mCompressor,
                                             mFileExtension ?? "<null>");
                Trace.WriteLine(trace);
                Verboser.WriteLineInfo(VCAT, trace);
            }
        }

        /// <summary>
        /// Refreshes the header fields from a joined source: the provider's stream when there is
        /// one, otherwise the first buffer if it is not empty. Stripped or valueless instances are
        /// left unchanged.
        /// </summary>
        public void LookupHeader()
        {
            if (Joined && HasValue)
            {
                if (Extension as IBulkDataStreamProvider != null)
                {
                    IBulkDataStreamProvider extension = Extension as IBulkDataStreamProvider;
                    Stream inStream = extension.GetStream();
                    try
                    {
                        if (inStream != null)
                            LookupHeader(inStream);
                    }
                    finally
                    {
                        if ((extension.OwnsStream) && (inStream != null))
                        {
                            inStream.Close();
                        }
                    }
                }
                else if ((HasDataInBuffers) && (Buffers[0].Length != 0))
                {
                    LookupHeader(Buffers[0]);
                }
            }
        }

        /// <summary>
        /// Reads only seekable streams and restores their position afterwards, so the caller's
        /// stream is unaffected. A non-seekable stream is skipped without notice.
        /// </summary>
        public void LookupHeader(Stream stream)
        {
            if (stream.CanSeek)
            {
                int oldpos = (int)stream.Position;
                DeserializeHeader(stream);
                stream.Seek(oldpos, SeekOrigin.Begin);
            }
        }

        public void LookupHeader(byte[] buffer)
        {
            DeserializeHeader(buffer);
        }

        /// <summary>
        /// Refreshes mHashCode from the footer of a joined source, choosing between provider stream
        /// and first buffer the same way LookupHeader does.
        /// </summary>
        public void LookupFooter()
        {
            if (Joined && HasValue)
            {
                if (Extension as IBulkDataStreamProvider != null)
                {
                    IBulkDataStreamProvider extension = Extension as IBulkDataStreamProvider;
                    Stream inStream = extension.GetStream();
                    try
                    {
                        if (inStream != null)
                            LookupFooter(inStream, (int)extension.Length);
                    }
                    finally
                    {
                        if ((extension.OwnsStream) && (inStream != null))
                        {
                            inStream.Close();
                        }
                    }
                }
                else if ((HasDataInBuffers) && (Buffers[0].Length != 0))
                {
                    LookupFooter(Buffers[0]);
                }
            }
        }

        /// <summary>
        /// Reads the last FooterSize bytes relative to the stream's end and then returns to the
        /// previous position; a non-seekable stream is skipped.
        /// </summary>
        public void LookupFooter(Stream stream, int length)
        {
            if (stream.CanSeek)
            {
                int oldpos = (int)stream.Position;
                stream.Seek(-FooterSize, SeekOrigin.End);
                DeserializeFooter(stream);
                stream.Seek(oldpos, SeekOrigin.Begin);
            }
        }

        /// <summary>
        /// Reads the footer at offset SerializedSize minus FooterSize in the given array.
        /// </summary>
        public void LookupFooter(byte[] buffer)
        {
            byte[] footBuff = new byte[FooterSize];

            DeserializeFooter(buffer);
        }

        private void SerializeFooter(Stream stream)
        {
            byte[] footBuff = new byte[FooterSize];

            SerializeFooter(footBuff, 0);

            Binary.WriteBytes(stream, footBuff);
        }

        /// <summary>
        /// A missing hash is replaced by 20 zero bytes, which stay in mHashCode. The hash checks
        /// elsewhere treat such a zero-filled value as no hash.
        /// </summary>
        private int SerializeFooter(byte[] buffer, int offset)
        {
            if (mHashCode == null)
            {
                mHashCode = new byte[20];
            }

            string trace = string.Format(">BulkData[{0}].SerializeFooter: HASHCODE = {1}",
                                         mOrdinal,
                                         Utility.ToString(mHashCode, "x"));
            Trace.WriteLine(trace);
            Verboser.WriteLineInfo(VCAT, trace);

            offset = Binary.WriteBytes(buffer, mHashCode, offset);
            return offset;
        }

        /// <summary>
        /// Reads 20 bytes at the current position and returns how many were consumed.
        /// </summary>
        private int DeserializeFooter(Stream stream)
        {
            int result = 0;
            lock (SyncRoot)
            {
                mHashCode = Binary.ReadBytes(stream, 20);
                result += 20;

                string trace = string.Format(">BulkData[{0}].DeserializeFooter: HASHCODE = {1}",
                                             mOrdinal,
                                             Utility.ToString(mHashCode, "x"));
                                                
                Trace.WriteLine(trace);
                Verboser.WriteLineInfo(VCAT, trace);
            }
            return result;
        }

        /// <summary>
        /// The offset comes from SerializedSize, so the header fields and buffer state must already
        /// describe this array. For a SerializedSize of 62, the hash is read from bytes 42 to 61.
        /// </summary>
        private void DeserializeFooter(byte[] buffer)
        {
            lock (SyncRoot)
            {
                int offset = SerializedSize - FooterSize;
                mHashCode = Binary.ReadBytes(buffer, ref offset, 20);

                string trace = string.Format(">BulkData[{0}].DeserializeFooter: HASHCODE = {1}",
                                             mOrdinal,
                                             Utility.ToString(mHashCode, "x"));
                Trace.WriteLine(trace);
                Verboser.WriteLineInfo(VCAT, trace);
            }
        }

        // force writing to stream ignoring stored data compression, only compress item if Deflate
        private bool Serialize(Stream outStream, bool computeHC, Action action, int startpos)
        {
            // TrySerializeBuffer handles data already held in buffers. Only when it reports no
            // buffer data does TrySerializeExtension stream from the provider. Returns false and
            // writes nothing when there is no value.
            bool writeToRoot = false;
            lock (SyncRoot)
            {
                Trace.WriteLine(string.Format(" > BulkData[{0}].Serialize", Ordinal));

                if (HasValue)
                {
                    writeToRoot = TrySerializeBuffer(outStream, action, computeHC, startpos) ||
                                          TrySerializeExtension(outStream, action, computeHC, startpos);
                }
                return writeToRoot;
            }
        }

        /// <summary>
        /// Writes the joined layout from memory. Stripped parts are serialized directly; a joined
        /// block is copied through, with its body deflated or inflated on the way. Returns false
        /// when there are no buffers, so the caller falls back to the provider.
        /// </summary>
        private bool TrySerializeBuffer(Stream outStream, Action action, bool computeHC, int startpos)
        {
            PushingHashCodeEvaluator originalEvaluator = null;
            BaseEvaluator compressor = null;
            byte[] computedHashCode = null;
            byte[] originalData = null;
            try
            {
                int incPos = (int)outStream.Position;
                int itemSize = 0;
                if (HasDataInBuffers)
                {
                    Trace.WriteLine(string.Format(" > BulkData[{0}].TrySerializeBuffer", Ordinal));
                    // ChooseAction turns the request into Deflate, Inflate or None; anything other
                    // than the May values ends up as None.
                    action = ChooseAction(action);
                    if (!Joined)
                    {
                        
                        // The hash wrapper goes on before the header is written, so the footer
                        // hash covers the header and body exactly as they reach the stream,
                        // compressed or not.
                        if (ShouldComputeHashCode(computeHC))
                        {
                            originalEvaluator = new PushingHashCodeEvaluator(ref outStream);
                        }
                        // The compression flags are set before the header is serialized, so the
                        // written header already names the compressor.
                        if (action == Action.Deflate)
                        {
                            Compressor = MSDeflate.Method;
                            Compressed = true;
                        }

                        SerializeHeader(outStream);
                        if (action == Action.Deflate)
                        {
                            // Compression starts after the header, which therefore stays readable
                            // without inflating.
                            compressor = new MSDeflate(ref outStream);
                        }

                        // Body: the Int32 part count, then each part's Int32 length followed by
                        // its bytes.
                        Binary.WriteInt32(outStream, Count);
                        for (int n = 0; n < Count; ++n)
                        {
                            Binary.WriteInt32(outStream, Buffers[n].Length);
                            outStream.Write(Buffers[n], 0, Buffers[n].Length);
                        }
                        // The compressor completes first because it wraps the hashing stream. Its
                        // result is the hash of the uncompressed body, kept as mOriginalHashCode.
                        if (compressor != null)
                        {
                            mOriginalHashCode = compressor.Complete(ref outStream);
                        }

                        if (originalEvaluator != null)
                        {
                            computedHashCode = originalEvaluator.Complete(ref outStream);
                            mHashCode = computedHashCode;
                        }

                        // The footer goes to the raw stream restored by the Complete calls, so it
                        // lies outside both hashes.
                        SerializeFooter(outStream);
                        if ((outStream is FileStream) && (action != Action.Deflate))
                        {
                            itemSize = (int)outStream.Position;
                        }
                    }
                    else
                    {
                        // don't deserialize the whole chunk at once, just send it as a bulkblock:
                        // reason: byte[] can not be serialized easily
                        int realsize = 0;
                        Stream instream = null;
                        // The joined block is read through a MemoryStream. DeserializeHeader
                        // refreshes the fields and also leaves the stream at the start of the
                        // body.
                        instream = new MemoryStream(Buffers[0]);
                        DeserializeHeader(instream);
                        realsize = SerializedSize;

                        if (action == Action.Deflate)
                        {
                            Compressor = MSDeflate.Method;
                            Compressed = true;
                            realsize = SerializedSize;
                        }
                        else if (action == Action.Inflate)
                        {
                            // Inflating marks the output as uncompressed and copies OriginalSize
                            // bytes, since that size counts the uncompressed layout.
                            Compressed = false;
                            realsize = OriginalSize;
                        }

                        if (ShouldComputeHashCode(computeHC))
                        {
                            originalEvaluator = new PushingHashCodeEvaluator(ref outStream);
                        }

                        SerializeHeader(outStream);
                        if (action == Action.Deflate)
                        {
                            compressor = new MSDeflate(ref outStream);
                        }
                        else if (action == Action.Inflate)
                        {
                            // For inflating, the input is wrapped instead, so reads from instream
                            // yield decompressed bytes.
                            compressor = new MSInflate(ref instream);
                        }

                        // Header and footer are subtracted to get the body length. For example, a
                        // size of 300 with HeaderSize 14 leaves 300 - 14 - 20 = 266 bytes to copy.
                        realsize = realsize - HeaderSize - FooterSize;
                        Verboser.WriteLineInfo(VCAT, string.Format(" >>> SerializedSize = {0}", SerializedSize));
                        Verboser.WriteLineInfo(VCAT, string.Format(" >>> HeaderSize = {0}", HeaderSize));
                        Verboser.WriteLineInfo(VCAT, string.Format(" >>> FooterSize = {0}", FooterSize));

                        ForwardStream(instream, outStream, realsize);

                        if (compressor != null)
                        {
                            if (action == Action.Deflate)
                                originalData = compressor.Complete(ref outStream);
                            else if (action == Action.Inflate)
                                originalData = compressor.Complete(ref instream);
                        }

                        // The stored footer hash is read from the joined block into mHashCode. It
                        // is replaced below only when a new hash was computed.
                        DeserializeFooter(Buffers[0]);
                        if (action == Action.Inflate)
                        {

                            // An absent or zero-filled original hash only logs a warning. A
                            // mismatch logs both values and throws, at a point where header and
                            // body have already been written to the output.
                            if ((mOriginalHashCode == null) || SameHashCodes(mOriginalHashCode, new byte[20]))
                            {
                                Verboser.WriteLineWarning(VCAT, string.Format(" > BulkData[{0}].TrySerializeBuffer - Data is compressed but has no original hashcode!", Ordinal));
                            }
                            else if (!SameHashCodes(mOriginalHashCode, originalData))
                            {
                                Verboser.WriteLineError(BulkDataException.OriginalHashCodeMissmatch());
                                Verboser.WriteLineError(string.Format("ORIGNAL HASHCODE = {0}, COMPUTED HASHCODE = {1}", Utility.ToString(mOriginalHashCode, "x"), Utility.ToString(originalData, "x")));
                                throw (BulkDataException.OriginalHashCodeMissmatch());
                            }
                        }
                        else if (action == Action.Deflate)
                        {
                            // Deflating records the hash of the uncompressed body, which a later
                            // inflation checks against.
                            mOriginalHashCode = originalData;
                        }

                        if (originalEvaluator != null)
                        {
                            computedHashCode = originalEvaluator.Complete(ref outStream);
                            mHashCode = computedHashCode;
                        }

                        SerializeFooter(outStream);
                        if ((outStream is FileStream) && (action != Action.Deflate))
                        {
                            itemSize = (int)outStream.Position;
                        }
                    }
                    return true;
                }
                return false;
            }

            finally
            {
                if (compressor != null)
                {
                    compressor.Dispose();
                }
            }
        }

        /// <summary>
        /// Writes the joined layout straight from the provider's stream. A raw stream is given
        /// header, body structure and footer around its bytes; a joined stream has its header
        /// re-read and rewritten and its body copied, deflated or inflated. Returns false when
        /// there is no stream provider with a value.
        /// </summary>
        private bool TrySerializeExtension(Stream outStream, Action action, bool computeHC, int startpos)
        {
            try
            {
                Trace.WriteLine(string.Format(" > BulkData[{0}].TrySerializeExtension", Ordinal));
                byte[] originalData = null;
                byte[] computedHashCode = null;
                BaseEvaluator compressor = null;
                PushingHashCodeEvaluator originalEvaluator = null;
                IBulkDataStreamProvider extension = Extension as IBulkDataStreamProvider;
                int length = 0;
                if ((extension != null) && extension.HasValue)
                {
                    int incPos = (int)outStream.Position;
                    int itemSize = 0;
                    Verboser.WriteLineInfo(VCAT, string.Format(" > BulkData[{0}].TrySerializeExtension {1}", Ordinal, extension.IsJoined ? "" : "AutoJoin"));
                    Stream stream = extension.GetStream();
                    try
                    {
                        // A raw stream is written as if it were stripped data: header, then the
                        // part structure around its bytes, then footer.
                        if (!extension.IsJoined)
                        {
                            action = ChooseAction(action);
                            length = (int)extension.Length;
                            if (action == Action.Deflate)
                            {
                                Compressor = MSDeflate.Method;
                                Compressed = true;
                            }
                            if (ShouldComputeHashCode(computeHC))
                            {
                                originalEvaluator = new PushingHashCodeEvaluator(ref outStream);
                            }

                            SerializeHeader(outStream);
                            if (action == Action.Deflate)
                            {
                                compressor = new MSDeflate(ref outStream);
                            }
                            else if (action == Action.Inflate)
                            {
                                compressor = new MSInflate(ref outStream);
                            }

                            // images also need the image header when sent from a raw file
                            if (Type == DataTypeConstants.Pixel)
                            {
                                // Pixel data: count 2, a first part of length 1 holding the byte
                                // 1, then the data as the second part. These are the same two
                                // parts that CheckData builds for raw Pixel files.
                                Binary.WriteInt32(outStream, 2);
                                Binary.WriteInt32(outStream, 1);
                                Binary.WriteByte(outStream, 1);
                            }
                            else
                            {
                                Binary.WriteInt32(outStream, 1);
                            }

                            // Length field of the data part, taken from the stream itself.
                            Binary.WriteInt32(outStream, (int)stream.Length);

                        }
                        else
                        {
                            // For a joined source the stored header is read first. This positions
                            // the stream at the body and updates the fields written next.
                            DeserializeHeader(stream);
                            action = ChooseAction(action);
                            length = (int)extension.Length;
                            if (action == Action.Deflate)
                            {
                                Compressor = MSDeflate.Method;
                                Compressed = true;
                                length = (int)extension.Length;
                            }
                            else if (action == Action.Inflate)
                            {
                                Compressed = false;
                                // Inflating copies the uncompressed length instead, using the
                                // provider's OriginalLength.
                                length = (int)extension.OriginalLength;
                            }

                            if (ShouldComputeHashCode(computeHC))
                            {
                                originalEvaluator = new PushingHashCodeEvaluator(ref outStream);
                            }

                            SerializeHeader(outStream);
                            if (action == Action.Deflate)
                            {
                                compressor = new MSDeflate(ref outStream);
                            }
                            else if (action == Action.Inflate)
                            {
                                compressor = new MSInflate(ref stream);
                            }

                            // As in TrySerializeBuffer, the body length is the total minus header
                            // and footer.
                            length = length - HeaderSize - FooterSize;
                        }

                        // Copying stops early without error if the input ends before length bytes
                        // have been read.
                        ForwardStream(stream, outStream, length);

                        if (action == Action.Deflate)
                        {
                            originalData = compressor.Complete(ref outStream);
                        }
                        else if (action == Action.Inflate)
                        {
                            originalData = compressor.Complete(ref stream);
                        }

                        if (originalEvaluator != null)
                        {
                            computedHashCode = originalEvaluator.Complete(ref outStream);
                            mHashCode = computedHashCode;
                        }
                        if (extension.IsJoined)
                        {
                            
                            // Reads the stored footer from the source stream after the body, then
                            // runs the same original-hash check as TrySerializeBuffer.
                            DeserializeFooter(stream);
                            if (action == Action.Inflate)
                            {

                                if ((mOriginalHashCode == null) || SameHashCodes(mOriginalHashCode, new byte[20]))
                                {
                                    Verboser.WriteLineWarning(VCAT, string.Format(" > BulkData[{0}].TrySerializeBuffer - Data is compressed but has no original hashcode!", Ordinal));
                                }
                                else if (!SameHashCodes(mOriginalHashCode, originalData))
                                {
                                    Verboser.WriteLineError(BulkDataException.OriginalHashCodeMissmatch());
                                    Verboser.WriteLineError(string.Format("ORIGNAL HASHCODE = {0}, COMPUTED HASHCODE = {1}", Utility.ToString(mOriginalHashCode, "x"), Utility.ToString(originalData, "x")));
                                    throw (BulkDataException.OriginalHashCodeMissmatch());
                                }
                            }
                            else if (action == Action.Deflate)
                            {
                                mOriginalHashCode = originalData;
                            }
                        }
                        else
                        {
                            // For a raw source the original hash is whatever the compressor
                            // returned, or null when no compression ran.
                            mOriginalHashCode = originalData;
                        }

                        if (originalEvaluator != null)
                        {
                            computedHashCode = originalEvaluator.Complete(ref outStream);
                            mHashCode = computedHashCode;
                        }
                        SerializeFooter(outStream);
                        if ((outStream is FileStream) && (action != Action.Deflate))
                        {
                            itemSize = (int)outStream.Position;
                        }
                    }
                    finally
                    {
                        // Provider streams are closed only when the provider owns them. Dispose
                        // after Complete has nothing left to close, because Complete already
                        // cleared the wrapper fields.
                        if ((extension.OwnsStream) && (stream != null))
                        {
                            stream.Close();
                        }
                        if (compressor != null)
                        {
                            compressor.Dispose();
                        }
                    }

                    return true;
                }
                return false;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Reads a joined layout of the given length from inStream. With strip, each part is
        /// appended to Buffers and Joined ends false; without it, the whole block is stored as one
        /// buffer and Joined ends true. Both paths run under SyncRoot and dispose their wrappers in
        /// finally.
        /// </summary>
        private void DeserializeJoinedData(Stream inStream, int length, bool strip)
        {
            Action current = Action.MayInflate;
            byte[] originalData = null;
            byte[] computedHashCode = null;
            bool isrecalc = false;
            MSInflate decompressor = null;
            BaseEvaluator reCalcCodeStream = null;
            byte[] buffer = null;
            int count = 0;
            int bufferLength = 0;
            int size = 0;

            lock (SyncRoot)
            {
                Trace.WriteLine(string.Format(" > BulkData[{0}].DeserializeJoinedData", Ordinal));
                try
                {
                    if (strip)
                    {
                        Verboser.WriteLineInfo(VCAT, string.Format(" > BulkData[{0}].Deserialize: Strip joined", Ordinal));

                        // Input shorter than 4 bytes is not parsed, yet Joined is still set to
                        // false, leaving whatever parts already exist.
                        if (length >= 4)
                        {
                            // Hash checking needs an existing mHashCode and both static switches
                            // on. The pulling wrapper then hashes every byte read until its
                            // Complete, header included.
                            isrecalc = ShouldCheckHashCode(inStream, true);
                            if (isrecalc)
                            {
                                reCalcCodeStream = new PullingHashCodeEvaluator(ref inStream);
                            }

                            size += DeserializeHeader(inStream);
                            // The compression state comes from the header just read: any
                            // compressor other than None counts as compressed, so ChooseAction
                            // picks Inflate.
                            Compressed = (Int16)Compressor != (Int16)CompressionMethod.None;

                            current = ChooseAction(current);
                            if (current == Action.Inflate)
                            {
                                // Decompression wraps the stream after the header, mirroring how
                                // the serializers compress only the body.
                                decompressor = new MSInflate(ref inStream);
                            }

                            count = Binary.ReadInt32(inStream);
                            size += 4;
                            Verboser.WriteLineInfo(VCAT, string.Format(" > BulkData[{0}].Deserialize: LENGTH = {1} COUNT = {2}", Ordinal, length, count));
                            for (int n = 0; n < count; ++n)
                            {
                                bufferLength = Binary.ReadInt32(inStream);
                                size += 4;

                                Verboser.WriteLineInfo(VCAT, string.Format(" > BulkData[{0}].Deserialize: buffer.{1} = byte[{2}]", Ordinal, n, bufferLength));
                                // ReadPart throws when a length is negative or the stream ends
                                // early, so a truncated block fails here instead of yielding short
                                // parts.
                                buffer = ReadPart(inStream, bufferLength);
                                size += bufferLength;
                                Buffers.Add(buffer);
                                
                                // Gives up the rest of the time slice between parts while SyncRoot
                                // stays locked.
                                Thread.Sleep(0);
                               
                            }
                            if (decompressor != null)
                            {
                                // The decompressor completes before the hash wrapper, following
                                // the wrapping order, and returns the variable to the stream that
                                // holds the footer.
                                originalData = decompressor.Complete(ref inStream);
                            }

                            if (reCalcCodeStream != null)
                            {
                                computedHashCode = reCalcCodeStream.Complete(ref inStream);
                            }

                            // The footer is read after the hash wrapper has been removed, so it is
                            // not part of the computed hash.
                            size += DeserializeFooter(inStream);

                            if (current == Action.Inflate)
                            {
                                if ((mOriginalHashCode == null) || SameHashCodes(mOriginalHashCode, new byte[20]))
                                {
                                    Verboser.WriteLineWarning(VCAT, string.Format(" > BulkData[{0}].DeserializeJoinedData - Data is compressed but has no original hashcode!", Ordinal));
                                }
                                else if (!SameHashCodes(mOriginalHashCode, originalData))
                                {
                                    Verboser.WriteLineError(BulkDataException.OriginalHashCodeMissmatch());
                                    Verboser.WriteLineError(string.Format("ORIGNAL HASHCODE = {0}, COMPUTED HASHCODE = {1}", Utility.ToString(mOriginalHashCode, "x"), Utility.ToString(originalData, "x")));
                                    throw (BulkDataException.OriginalHashCodeMissmatch());
                                }
                            }

                            // A footer hash mismatch is only logged, unlike an original-hash
                            // mismatch, which throws.
                            if ((isrecalc) && (!SameHashCodes(mHashCode, computedHashCode)))
                            {
                                Verboser.WriteLineError(VCAT, string.Format(" > BulkData[{0}].DeserializeJoinedData: The computed hashcode {1} is different to the hashcode {2}",
                                    Ordinal, Utility.ToString(computedHashCode, "x") ?? "<null>", Utility.ToString(mHashCode, "x") ?? "<null>"));
                            }
                        }
                        Joined = false;
                        return;
                    }
                    else
                    {
                        Verboser.WriteLineInfo(VCAT, string.Format(" > BulkData[{0}].Deserialize: Read joined", Ordinal));
                        Verboser.WriteLineInfo(VCAT, string.Format(" > BulkData[{0}].Deserialize: buffer.{1} = byte[{2}]", Ordinal, 0, length));
                        // Keeps the block intact. The bytes before the footer are read through the
                        // hash wrapper and the footer directly, so again the hash excludes the
                        // footer.
                        buffer = new byte[length];
                        
                        isrecalc = ShouldCheckHashCode(inStream, true);
                        if (ShouldCheckHashCode(inStream, true))
                        {
                            reCalcCodeStream = new PullingHashCodeEvaluator(ref inStream);
                        }

                        size += inStream.Read(buffer, 0, length - FooterSize);
                        if (reCalcCodeStream != null)
                        {
                            computedHashCode = reCalcCodeStream.Complete(ref inStream);
                        }

                        size += inStream.Read(buffer, length - FooterSize, FooterSize);
                        LookupHeader(buffer);
                        LookupFooter(buffer);
                        Buffers.Add(buffer);
                        Joined = true;

                       
                        LookupHeader(buffer);
                        // A block whose header names a compressor is marked compressed, so a later
                        // MayInflate request inflates it.
                        if ((Int16)Compressor != (Int16)CompressionMethod.None)
                        {
                            Compressed = true;
                        }
                        Joined = true;
                    }
                }
                finally
                {
                    if (decompressor != null)
                    {
                        decompressor.Dispose();
                    }
                    if (reCalcCodeStream != null)
                    {
                        reCalcCodeStream.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Takes raw bytes from inStream. With join, it wraps them into a complete joined block
        /// built in memory and stores that as the only buffer; without join, it stores them
        /// unchanged as one stripped part. Runs under SyncRoot.
        /// </summary>
        private void DeserializeStrippedData(Stream inStream, int length, bool join)
        {
            bool isrecalc = false;
            BaseEvaluator reCalcCodeStream = null;
            byte[] buffer = null;
            int size = 0;
            lock (SyncRoot)
            {
                Trace.WriteLine(string.Format(" > BulkData[{0}].DeserializeStrippedData", Ordinal));
                try
                {
                    if (join)
                    {
                        Verboser.WriteLineInfo(VCAT, string.Format(" > BulkData[{0}].Deserialize: Join unjoined", Ordinal));
                        Verboser.WriteLineInfo(VCAT, string.Format(" > BulkData[{0}].Deserialize: buffer.{1} = byte[{2}]", Ordinal, 0, length));

                        int arraySize = 0;
                        // The initial MemoryStream capacity is computed like SerializedSize for
                        // raw data: 13 extra bytes for Pixel, 8 otherwise. For example, 500 bytes
                        // of non-Pixel data reserve HeaderSize + 8 + 500 + 20.
                        if (Type == DataTypeConstants.Pixel) // image headers need 7 bytes more
                        {
                            arraySize = HeaderSize + 4 + 4 + 1 + 4 + length + FooterSize;
                        }
                        else
                        {
                            arraySize = HeaderSize + 4 + 4 + length + FooterSize;
                        }

                        Stream buffms = new MemoryStream(arraySize);

                        isrecalc = ShouldComputeHashCode(true);
                        if (isrecalc)
                        {
                            // The hash wrapper replaces buffms, so the header, image header and
                            // data all pass through it.
                            reCalcCodeStream = new PushingHashCodeEvaluator(ref buffms);
                        }

                        SerializeHeader(buffms);

                        if (Type == DataTypeConstants.Pixel) // add image header
                        {
                            Binary.WriteInt32(buffms, 2);
                            Binary.WriteInt32(buffms, 1);
                            Binary.WriteByte(buffms, 1);
                        }
                        else
                        {
                            Binary.WriteInt32(buffms, 1);
                        }

                        Binary.WriteInt32(buffms, length);

                        ForwardStream(inStream, buffms, length);
                        size += length;

                        if (reCalcCodeStream != null)
                        {
                            // Complete also puts the MemoryStream back into buffms, which the cast
                            // below relies on. The footer written afterwards lies outside the
                            // hash.
                            mHashCode = reCalcCodeStream.Complete(ref buffms);
                        }

                        SerializeFooter(buffms);

                        buffer = ((MemoryStream)buffms).ToArray();
                        Buffers.Add(buffer);
                        Joined = true;
                        return;
                    }
                    else
                    {
                        Verboser.WriteLineInfo(VCAT, string.Format(" > BulkData[{0}].Deserialize: Read unjoined", Ordinal));
                        Verboser.WriteLineInfo(VCAT, string.Format(" > BulkData[{0}].Deserialize: buffer.{1} = byte[{2}]", Ordinal, 0, length));
                        // Without join, the stream's bytes become one stripped part read with a
                        // single Read call.
                        buffer = new byte[length];
                        inStream.Read(buffer, 0, length);

                        size += length;
                        Buffers.Add(buffer);
                        Joined = false;
                        return;
                    }
                }
                finally
                {
                    if (reCalcCodeStream != null)
                    {
                        reCalcCodeStream.Dispose();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Splits a joined first buffer into its parts by reparsing it from memory. The list is
        /// cleared first because DeserializeJoinedData appends. With nothing joined in memory, it
        /// tries the provider in stripped form.
        /// </summary>
        private void ForceStrip()
        {
            Trace.WriteLine(string.Format(" > BulkData[{0}].ForceStrip", Ordinal));
    
            Verboser.WriteLineInfo(VCAT, string.Format(" > BulkData[{0}].ForceStrip", Ordinal));
            if ((HasDataInBuffers) && (Joined))
            {
                Verboser.WriteLineInfo(VCAT, string.Format(" > BulkData[{0}].ForceStrip LENGTH = {1}", Ordinal, mBuffers[0].Length));
                byte[] joinedBuffer = mBuffers[0];
                mBuffers.Clear();

                using (MemoryStream outStream = new MemoryStream(joinedBuffer))
                {
                    DeserializeJoinedData(outStream, joinedBuffer.Length, true);
                }
            }
            else
            {
                TryLoadExtension(true);
            }
        }

        /// <summary>
        /// Builds the joined block from stripped parts. An array of exactly SerializedSize bytes,
        /// the size an uncompressed write produces, is wrapped in a writable MemoryStream,
        /// serialized without a compression change, and then replaces all parts. Without stripped
        /// buffers, it loads the provider in joined form.
        /// </summary>
        private void ForceJoin()
        {
            Trace.WriteLine(string.Format(" > BulkData[{0}].ForceJoin", Ordinal));
            Verboser.WriteLineInfo(VCAT, string.Format(" > BulkData[{0}].ForceJoin", Ordinal));
            if ((HasDataInBuffers) && (!Joined))
            {
                Verboser.WriteLineInfo(VCAT, string.Format(" > BulkData[{0}].ForceJoin LENGTH = {1}", Ordinal, SerializedSize));
                byte[] buff = new byte[SerializedSize];
                using (MemoryStream s = new MemoryStream(buff, 0, buff.Length, true, true))
                {
                    Serialize(s, false, Action.None, (int)s.Position);
                    s.Position = 0;
                    mBuffers.Clear();
                    mBuffers.Add(s.ToArray());
                    Joined = true;
                }
            }
            else
            {
                TryLoadExtension(false);
            }
        }

        /// <summary>
        /// Loads the provider into buffers in the requested form: a joined stream is parsed into
        /// parts or kept whole, and a raw stream is kept as one part or wrapped into a joined
        /// block. Returns false when there is no stream provider with a value.
        /// </summary>
        private bool TryLoadExtension(bool strip)
        {
            IBulkDataStreamProvider extension = Extension as IBulkDataStreamProvider;
            Trace.WriteLine(string.Format(" > BulkData[{0}].TryLoadExtension", Ordinal));
            if ((extension != null) && (extension.HasValue))
            {
                Verboser.WriteLineInfo(VCAT, string.Format(" > BulkData[{0}].TryLoadExtension {1}", Ordinal, strip ? "Strip" : "AsIs"));
                Stream stream = extension.GetStream();
                try
                {
                    if (extension.IsJoined)
                    {
                        if (strip)
                        {
                            DeserializeJoinedData(stream, (int)stream.Length, true);
                        }
                        else
                        {
                            DeserializeJoinedData(stream, (int)stream.Length, false);
                        }
                    }
                    else
                    {
                        if (strip)
                        {
                            DeserializeStrippedData(stream, (int)stream.Length, false);
                        }
                        else
                        {
                            DeserializeStrippedData(stream, (int)stream.Length, true);
                        }
                    }
                }
                finally
                {
                    if ((extension.OwnsStream) && (stream != null))
                    {
                        stream.Close();
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Assigning the provider first clears the buffers and copies its flags, so the load that
        /// follows starts from an empty list.
        /// </summary>
        public void LoadExtension(IBulkDataValueProvider provider, bool strip)
        {
            Extension = provider;
            if (Extension != null)
                TryLoadExtension(strip);
        }

        /// <summary>
        /// Copies up to length bytes in 64 KiB chunks and stops silently when the input ends.
        /// </summary>
        private void ForwardStream(Stream inStream, Stream outStream, int length)
        {
            Trace.WriteLine(string.Format(" > BulkData[{0}].ForwardStream", Ordinal));
            try
            {
                byte[] buffer = new byte[HugeBufferSize];
                int memread = 0;
                int wantedReadBytes;
                int memToRead = 0;
                while (memread < length)
                {
                    // Each read asks for at most the remainder. For example, length 150000 reads
                    // 65536, 65536, then 18928 bytes.
                    memToRead = System.Math.Min(buffer.Length, length - memread);

                    wantedReadBytes = inStream.Read(buffer, 0, memToRead);
                    if (wantedReadBytes <= 0)
                    {
                        break;
                    }
                    // A null output discards the bytes, which SavePart uses to skip unwanted
                    // parts.
                    if (outStream != null)
                    {
                        outStream.Write(buffer, 0, wantedReadBytes);
                    }

                    memread += wantedReadBytes;
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Reads exactly bufferLength bytes into a new array, or throws InvalidDataException for a
        /// negative length and EndOfStreamException when the input ends early. This catches the
        /// truncation that ForwardStream alone lets pass.
        /// </summary>
        private byte[] ReadPart(Stream inStream, int bufferLength)
        {
            if (bufferLength < 0)
            {
                throw new InvalidDataException(string.Format("BulkData[{0}]: invalid buffer length {1}", Ordinal, bufferLength));
            }
            using (MemoryStream part = new MemoryStream(System.Math.Min(bufferLength, HugeBufferSize)))
            {
                ForwardStream(inStream, part, bufferLength);
                if (part.Length != bufferLength)
                {
                    throw new EndOfStreamException(string.Format("BulkData[{0}]: expected {1} bytes, got {2}", Ordinal, bufferLength, part.Length));
                }
                return part.ToArray();
            }
        }

        /// <summary>
        /// The format is type, SerializedSize in brackets, then the join state, for example "Pixel
        /// [62] JOINED". An instance without value gives NOVALUE.
        /// </summary>
        public override string ToString()
        {
            if (HasValue)
            {
                if (IsDBNull(this))
                    return "DBNULL";
                else
                    return string.Format("{0} [{1}] {2}", Type.ToString(), SerializedSize, (Joined) ? "JOINED" : "NOT JOINED");
            }
            else
                return "NOVALUE";
        }

        #region Conversion

        /// <summary>
        /// Wraps an array that already holds a joined block. The header is read before Buffer is
        /// assigned, because the setter computes SerializedSize, which needs HeaderSize and so the
        /// file extension from that header. LookupHeader and LookupFooter then refresh the fields
        /// through the provider or the buffer. A null array yields an instance without value.
        /// </summary>
        public static explicit operator BulkData(byte[] buffer)
        {
            BulkData result = new BulkData();

            Verboser.WriteLineInfo(VCAT, string.Format("BulkData[{0}] = (BulkData){1}", result.Ordinal, (buffer == null) ? "null" : "byte[" + buffer.Length + "]"));
            result.Joined = true;
            if (buffer != null)
                result.LookupHeader(buffer);
            result.Buffer = buffer;
            if (buffer != null)
            {
                result.LookupHeader();
                result.LookupFooter();
            }

            return result;
        }

        /// <summary>
        /// Returns the joined block, joining stripped parts or loading the provider first. The
        /// returned array is the instance's own buffer, not a copy, and the work runs under the
        /// instance's SyncRoot.
        /// </summary>
        public static explicit operator byte[](BulkData data)
        {
            if (IsNull(data))
            {
                Verboser.WriteLineInfo(VCAT, string.Format("byte[] =  null"));
                return null;


            }
            else
            {
                lock (data.SyncRoot)
                {
                    Verboser.WriteLineInfo(VCAT, string.Format("byte[] = (BulkData) BulkData[{0}]", data.Ordinal));
                    if (!data.Joined || !data.HasDataInBuffers)
                    {
                        data.ForceJoin();
                    }

                    return data.Buffers[0];
                }
            }
        }

        #endregion


        /// <summary>
        /// True only for a non-null stream, a joined source, both static hash switches on and an
        /// existing mHashCode.
        /// </summary>
        public bool ShouldCheckHashCode(Stream inStream, bool isJoined)
        {
            IBulkDataValueProvider awe = Extension as IBulkDataValueProvider;
            bool result = (inStream != null) && isJoined;
            result = (result && (mCheckHashCode && mComputeHashCode && mHashCode != null));
            return result;
        }

        /// <summary>
        /// True only when the caller asks for it and the static compute switch allows it.
        /// </summary>
        public bool ShouldComputeHashCode(bool compute)
        {
            return (compute && mComputeHashCode);
        }

        /// <summary>
        /// Action.None stays None in ChooseAction, so data is written in its stored compression
        /// state.
        /// </summary>
        public bool Save(FileStream outStream)
        {
            return Save(outStream, Action.None);
        }

        public bool Save(FileStream outStream, Action action)
        {
            return Save(outStream, false, action);
        }

        /// <summary>
        /// Serializes to the file at its current position and returns whether anything was written.
        /// </summary>
        public bool Save(FileStream outStream, bool computeHC, Action action)
        {
            return Serialize(outStream, computeHC, action, (int)outStream.Position);
        }

        /// <summary>
        /// Copies one part's bytes out of the provider's joined stream. Whether to inflate is
        /// decided from Compressed and Compressor before the stream's header is read. The header
        /// and footer refresh the instance's fields, and the same hash checks as
        /// DeserializeJoinedData apply.
        /// </summary>
        public void SavePart(FileStream outStream, int part)
        {
            Stream inStream = null;
            Action action = Action.MayInflate;
            byte[] computedHashCode = null;
            BaseEvaluator decompressor = null;
            byte[] data = null;
            bool shouldcomputre = false;
            BaseEvaluator originalEvaluator = null;
            IBulkDataStreamProvider extension = Extension as IBulkDataStreamProvider;
            try
            {
                inStream = extension.GetStream();

                action = ChooseAction(action);

                shouldcomputre = ShouldCheckHashCode(inStream, true);
                if (shouldcomputre)
                {
                    originalEvaluator = new PullingHashCodeEvaluator(ref inStream);
                }
                DeserializeHeader(inStream);
                if (action == Action.Inflate)
                {
                    decompressor = new MSInflate(ref inStream);
                }

                int count = Binary.ReadInt32(inStream);
                Verboser.WriteLineInfo(VCAT, string.Format(" > BulkData[{0}].ForwardPart: PART = {1} COUNT = {2}", Ordinal, part, count));
                for (int n = 0; n < count; ++n)
                {
                    int bufferLength = Binary.ReadInt32(inStream);
                    // Only the selected part's bytes are written, without its length field. All
                    // other parts are read and discarded so the stream reaches the footer. A part
                    // index outside 0 to count - 1 writes nothing.
                    if (n != part)
                    {
                        Verboser.WriteLineInfo(VCAT, string.Format(" > BulkData[{0}].ForwardPart: IGNORE buffer.{1} = byte[{2}]", Ordinal, n, bufferLength));
                        ForwardStream(inStream, null, bufferLength);
                    }
                    else
                    {
                        Verboser.WriteLineInfo(VCAT, string.Format(" > BulkData[{0}].ForwardPart: FORWARD buffer.{1} = byte[{2}]", Ordinal, n, bufferLength));
                        ForwardStream(inStream, outStream, bufferLength);
                    }
                }

                if (decompressor != null)
                {
                    data = decompressor.Complete(ref inStream);
                }
                if (originalEvaluator != null)
                {
                    computedHashCode = originalEvaluator.Complete(ref inStream);
                }


                DeserializeFooter(inStream);

                if (action == Action.Inflate)
                {
                    if ((mOriginalHashCode == null) || SameHashCodes(mOriginalHashCode, new byte[20]))
                    {
                        Verboser.WriteLineWarning(VCAT, string.Format(" > BulkData[{0}].DeserializeJoinedData - Data is compressed but has no original hashcode!", Ordinal));
                    }
                    else if (!SameHashCodes(mOriginalHashCode, data))
                    {
                        Verboser.WriteLineError(BulkDataException.OriginalHashCodeMissmatch());
                        Verboser.WriteLineError(string.Format("ORIGNAL HASHCODE = {0}, COMPUTED HASHCODE = {1}", Utility.ToString(mOriginalHashCode, "x"), Utility.ToString(data, "x")));
                        throw (BulkDataException.OriginalHashCodeMissmatch());
                    }
                }

                if ((shouldcomputre) && (!SameHashCodes(mHashCode, computedHashCode)))
                {
                    Verboser.WriteLineError(VCAT, string.Format(" > BulkData[{0}].ForwardPart: The computed hashcode {1} is different to the stored hashcode {2}",
                        Ordinal, Utility.ToString(computedHashCode, "x") ?? "<null>", Utility.ToString(mHashCode, "x") ?? "<null>"));
                }
            }
            finally
            {
                if (decompressor != null)
                {
                    decompressor.Dispose();
                }
                if (originalEvaluator != null)
                {
                    originalEvaluator.Dispose();
                }
                if ((extension.OwnsStream) && (inStream != null))
                {
                    inStream.Close();
                }
            }
        }

        /// <summary>
        /// Copies the provider's joined stream to a file: the header is re-serialized from the
        /// fields just read, the body is decompressed if the instance is marked compressed, and the
        /// footer carries the hash read from the input.
        /// </summary>
        public void ForwardAll(FileStream outStream)
        {
            Stream inStream = null;
            IBulkDataStreamProvider extension = null;
            byte[] computedHashCode = null;
            Action action = Action.MayInflate;
            BaseEvaluator decompressor = null;
            byte[] data = null;
            bool shouldcomputre = false;
            BaseEvaluator originalEvaluator = null;
            // The body length is taken from OriginalSize and HeaderSize before the input's header
            // is read, so both reflect the instance's current fields. For example, OriginalSize
            // 300 and HeaderSize 14 give 266.
            int length = OriginalSize - HeaderSize - FooterSize;
            try
            {
                extension = Extension as IBulkDataStreamProvider;
                inStream = extension.GetStream();

                action = ChooseAction(action);

                shouldcomputre = ShouldCheckHashCode(inStream, true);
                if (shouldcomputre)
                {
                    originalEvaluator = new PullingHashCodeEvaluator(ref inStream);
                }
                DeserializeHeader(inStream);
                SerializeHeader(outStream);
                if (action == Action.Inflate)
                {
                    decompressor = new MSInflate(ref inStream);
                }

                ForwardStream(inStream, outStream, length);

                if (decompressor != null)
                {
                    computedHashCode = decompressor.Complete(ref inStream);
                }

                DeserializeFooter(inStream);

                SerializeFooter(outStream);
                if (originalEvaluator != null)
                {
                    data = originalEvaluator.Complete(ref inStream);
                }

                if (action == Action.Inflate)
                {
                    if ((mOriginalHashCode == null) || SameHashCodes(mOriginalHashCode, new byte[20]))
                    {
                        Verboser.WriteLineWarning(VCAT, string.Format(" > BulkData[{0}].DeserializeJoinedData - Data is compressed but has no original hashcode!", Ordinal));
                    }
                    else if (!SameHashCodes(mOriginalHashCode, computedHashCode))
                    {
                        Verboser.WriteLineError(BulkDataException.OriginalHashCodeMissmatch());
                        Verboser.WriteLineError(string.Format("ORIGNAL HASHCODE = {0}, COMPUTED HASHCODE = {1}", Utility.ToString(mOriginalHashCode, "x"), Utility.ToString(computedHashCode, "x")));
                        throw (BulkDataException.OriginalHashCodeMissmatch());
                    }
                }

                if ((shouldcomputre) && (!SameHashCodes(mHashCode, data)))
                {
                    Verboser.WriteLineError(VCAT, string.Format(" > BulkData[{0}].SavePart: The computed hashcode {1} is different to the stored hashcode {2}",
                        Ordinal, Utility.ToString(data, "x") ?? "<null>", Utility.ToString(mHashCode, "x") ?? "<null>"));
                }
            }
            finally
            {
                if (decompressor != null)
                {
                    decompressor.Dispose();
                }
                if (originalEvaluator != null)
                {
                    originalEvaluator.Dispose();
                }
                if ((extension != null) && (extension.OwnsStream) && (inStream != null))
                {
                    inStream.Close();
                }
            }
        }

        /// <summary>
        /// Parses the file into stripped parts, then records the stripped size as OriginalSize.
        /// </summary>
        public void LoadJoinedFile(FileStream stream)
        {
            DeserializeJoinedData(stream, (int)stream.Length, true);
            OriginalSize = SerializedSize; // better info if finding to big bulkdatas
        }

        /// <summary>
        /// Takes the whole file as one raw part. No marker part is added for Pixel data here,
        /// unlike in CheckData.
        /// </summary>
        public void LoadStrippedFile(FileStream stream)
        {
            DeserializeStrippedData(stream, (int)stream.Length, false);
            OriginalSize = SerializedSize; // better info if finding to big bulkdatas
        }

        public bool TransferOverNetwork(Stream outStream)
        {
            return TransferOverNetwork(outStream, false);
        }

        /// <summary>
        /// Writes the joined layout at the stream's current position. Action.None leaves the stored
        /// compression unchanged.
        /// </summary>
        public bool TransferOverNetwork(Stream outStream, bool computeHC)
        {
            Trace.WriteLine(string.Format(" > BulkData[{0}].TransferOverNetwork", Ordinal));
            return Serialize(outStream, computeHC, Action.None, (int)outStream.Position);
        }

        /// <summary>
        /// Runs a full inflating serialization into a NirvanaStream so that the original-hash check
        /// in TrySerializeBuffer or TrySerializeExtension executes. A mismatch there throws.
        /// </summary>
        public void ValidateCompression()
        {
            Trace.WriteLine(string.Format(" > BulkData[{0}].ValidateCompression", Ordinal));
            if (HasValue && Compressed)
            {
                Serialize(new NirvanaStream(), false, Action.MayInflate, 0);
            }
        }


        /// <summary>
        /// MayDeflate needs a value, the static compress switch, data not yet compressed and the
        /// wanted transfer option. MayInflate needs compressed data with a compressor other than
        /// None. Every other case returns None.
        /// </summary>
        private Action ChooseAction(Action action)
        {
            Action result = Action.None;

            if (action == Action.MayDeflate)
            {
                if (HasValue && mCompress && !Compressed && WantsCompression)
                {
                    result = Action.Deflate;
                }
            }
            else if (action == Action.MayInflate)
            {
                if (HasValue && Compressed && (Compressor != CompressionMethod.None))
                {
                    result = Action.Inflate;
                }
            }
            return result;
        }

        /// <summary>
        /// Compares TransferOption with a fixed identifier string. The constructor's default is a
        /// different string, so compression is chosen only after TransferOption is set to this one.
        /// </summary>
        private bool WantsCompression
        {
            get
            {
                return ((TransferOption == "93E7A2DC-0645-4738-9296-510BD2A665B5"));
            }
        }

        /// <summary>
        /// Always true.
        /// </summary>
        public bool WantsDecompression
        {
            get { return (true); }
        }
        /// <summary>
        /// Two nulls count as equal and one null as different. Otherwise the lengths, then every
        /// byte, must match.
        /// </summary>
        private bool SameHashCodes(byte[] left, byte[] right)
        {
            if ((left == null) && (right == null))
                return true;

            if ((left == null) || (right == null))
                return false;

            if (left.Length != right.Length)
                return false;

            for (int i = 0; i < left.Length; ++i)
            {
                if (left[i] != right[i])
                    return false;
            }

            return true;
        }

    }
}
