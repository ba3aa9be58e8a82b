/*
 * A write-only stream that duplicates every write. Each Write goes first into a ChannelStream,
 * which a StreamEvaluator reads on a thread-pool thread, and then to the wrapped output stream.
 * The evaluator is queued in the constructor, before any write can happen. A null or
 * non-StreamEvaluator state is replaced by a DefaultEvaluator, whose result nothing outside this
 * class can reach. Length, Position and Flush report on or act on the output stream alone.
 */
using System;
using System.IO;
using System.Threading;
using de.syriRia.Diagnostics;

namespace de.syriRia.Common.IO
{
    public class PushingEvalStream : Stream
    {
        private System.IO.Stream mSoutStream;
        private ChannelStream mChannel;

        public System.IO.Stream OutStream
        {
            get { return mSoutStream; }
            private set { mSoutStream = value; }
        }

        private ChannelStream Channel
        {
            get { return mChannel; }
            set { mChannel = value; }
        }

        /// <summary>
        /// bufferSize sizes the channel. The output stream is only held, and this class never
        /// disposes it.
        /// </summary>
        public PushingEvalStream(StreamEvaluator evaluator, System.IO.Stream outStream, int bufferSize)
        {
            OutStream = outStream;
            Channel = new ChannelStream(bufferSize, ChannelMode.Eager);

            ThreadPool.QueueUserWorkItem(EvaluatorCallback, evaluator);
        }

        /// <summary>
        /// Runs on the pool thread; the evaluator reads the channel as its input stream.
        /// </summary>
        private void EvaluatorCallback(object state)
        {
            try
            {
                StreamEvaluator evaluator = state as StreamEvaluator;
                if (evaluator == null)
                {
                    evaluator = new DefaultEvaluator();
                }
                evaluator.Invoke(Channel);
            }
            catch (Exception e)
            {
                // Exceptions are logged and the rest of the channel is discarded, because an unhandled
                // exception on a pool thread would end the process and an undrained channel would block Write.
                Verboser.WriteLineError(e);
                Channel.Drain();
            }
        }

        #region Stream Members

        public override bool CanRead  {    get { return false; }  }

        public override bool CanSeek   {    get { return false; }  }

        public override bool CanWrite  {    get { return true; }  }

        public override void Flush()
        {
            OutStream.Flush();
        }

        public override long Length
        {
            get { return OutStream.Length; }
        }

        public override long Position
        {
            get
            {
                return OutStream.Position;
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void SetLength(long value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Each block goes to the channel first and then to the output, so if the channel write
        /// throws, the output never receives that block.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            Channel.Write(buffer, offset, count);
            OutStream.Write(buffer, offset, count);
        }

        #endregion

        /// <summary>
        /// Disposes the channel after the base class and leaves OutStream open for its owner.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            Channel.Dispose();
        }
    }
}
