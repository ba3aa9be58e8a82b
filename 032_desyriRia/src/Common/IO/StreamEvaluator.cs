/*
 * Lets one thread consume a stream while other threads wait for a published result. Invoke runs
 * the subclass's OnInvoke and then sets a manual-reset event. GetValue blocks on that event, and
 * TryGetValue waits at most a timeout; both then read the value under a lock on the evaluator.
 * DefaultEvaluator counts the bytes it reads, and HashCodeEvaluator computes a SHA-1 digest of the
 * stream.
 */
using System.IO;
using System.Threading;
using System.Security.Cryptography;

namespace de.syriRia.Common.IO
{
    public abstract class StreamEvaluator
    {
        /// <summary>
        /// Manual reset: once set it stays set, so every later wait returns at once.
        /// </summary>
        private ManualResetEvent mValueAvailabe = new ManualResetEvent(false);

        private bool mHasValue;
        private object mValue;

        protected abstract void OnInvoke(System.IO.Stream stream);

        public object Value
        {
            get 
            {
                lock (this)
                {
                    return mValue;
                }
            }
            protected set { lock (this) mValue = value; }
        }

        public bool HasValue
        {
            get { lock (this) return mHasValue;  }
            protected set { lock (this) mHasValue = value; }
        }

        /// <summary>
        /// timeout is in milliseconds; when it expires, the method returns false and value stays
        /// null.
        /// </summary>
        public bool TryGetValue(int timeout, out object value)
        {
            value = null;

            if (mValueAvailabe.WaitOne(timeout, false))
            {
                lock (this)
                {
                    value = mValue;
                }
                return true;
            }
            return false;
        }

        public object GetValue()
        {
            mValueAvailabe.WaitOne();
            lock (this)
            {
                return mValue;
            }
        }

        public void Invoke(Stream stream)
        {
            try
            {
                OnInvoke(stream);
            }
            finally
            {
                // The event is set once OnInvoke has finished, whether it returned or threw.
                mValueAvailabe.Set();
            }
        }
    }

    public class DefaultEvaluator : StreamEvaluator
    {
        protected override void OnInvoke(System.IO.Stream stream)
        {
            byte[] buffer = new byte[4];
            int bytesRead = 0;
            int totalBytesRead = 0;
            // Reads until Read returns 0 at end of stream. The contents are discarded, and only
            // the count is kept, stored in Value as an int.
            while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                totalBytesRead += bytesRead;
            }

            this.Value = totalBytesRead;
            this.HasValue = true;
        }
    }

    public class HashCodeEvaluator : StreamEvaluator
    {
        private HashAlgorithm mHashAlgorithm;

        /// <summary>
        /// The algorithm is created on first use and reused by later calls. Value becomes the
        /// 20-byte SHA-1 digest of everything read.
        /// </summary>
        protected override void OnInvoke(System.IO.Stream stream)
        {
            if (mHashAlgorithm == null)
            {
                mHashAlgorithm = new SHA1CryptoServiceProvider();
            }
            Value = mHashAlgorithm.ComputeHash(stream);
        }
    }   
}
