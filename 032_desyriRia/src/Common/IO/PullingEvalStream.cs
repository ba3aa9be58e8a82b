using System;
using System.IO;
using System.Threading;
using de.syriRia.Diagnostics;

namespace de.syriRia.Common.IO
{
    /// <summary>
    /// Read-through stream: every read takes the bytes from the wrapped input stream and also
    /// hands them to an internal channel read by an evaluator on a thread-pool thread (the reading
    /// counterpart of <see cref="PushingEvalStream"/>).
    /// </summary>
    public class PullingEvalStream : Stream
    {
        private readonly Stream mInStream;
        private readonly ChannelStream mChannel;

        public PullingEvalStream(Stream inStream, StreamEvaluator evaluator, int bufferSize)
        {
            mInStream = inStream;
            mChannel = new ChannelStream(bufferSize, ChannelMode.Eager);
            ThreadPool.QueueUserWorkItem(EvaluatorCallback, evaluator);
        }

        private void EvaluatorCallback(object state)
        {
            try
            {
                StreamEvaluator evaluator = state as StreamEvaluator;
                if (evaluator == null)
                {
                    evaluator = new DefaultEvaluator();
                }
                evaluator.Invoke(mChannel);
            }
            catch (Exception e)
            {
                // The rest of the channel is discarded, because an undrained channel would block Read.
                Verboser.WriteLineError(e);
                mChannel.Drain();
            }
        }

        public override bool CanRead { get { return true; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return false; } }

        public override void Flush()
        {
        }

        public override long Length
        {
            get { return mInStream.Length; }
        }

        public override long Position
        {
            get { return mInStream.Position; }
            set { throw new NotSupportedException(); }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int read = mInStream.Read(buffer, offset, count);
            if (read > 0)
            {
                mChannel.Write(buffer, offset, read);
            }
            return read;
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        protected override void Dispose(bool disposing)
        {
            // The channel is closed so the evaluator sees the end of the data; the wrapped input
            // stream is left open for its owner.
            base.Dispose(disposing);
            mChannel.Dispose();
        }
    }
}
