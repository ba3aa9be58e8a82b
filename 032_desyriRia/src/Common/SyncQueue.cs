/*
 * A thread-safe FIFO queue whose Dequeue blocks until an item arrives, the producer calls
 * Complete, or the queue is cancelled. Three manual-reset events carry the state: Enqueue sets
 * QueueFilled and it is reset once the queue is drained, Complete sets EndOfQueue, and Cancel sets
 * CanceledQueue. All item access and every QueueFilled reset happen under a lock on the inner
 * Queue. Reset clears the items and both end signals so the instance can be reused.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace de.syriRia.Common {
    /// <summary>
    /// SyncQueue Klasse
    /// </summary>
    /// <remarks>
    /// Threadsichere Warteschlange, deren Entnahme wartet, bis Elemente vorhanden sind,
    /// die Warteschlange abgeschlossen oder abgebrochen wurde.
    /// </remarks>
    public class SyncQueue<T> {
        private Queue<T> mQueue = new Queue<T>();
        private Exception mException;

        protected Queue<T> Queue { get { return mQueue; } }

        public Exception Exception {
            get { return mException; }
            private set { mException = value; }
        }
        protected ManualResetEvent QueueFilled {
            get { return mQueueFilled; }
            set { mQueueFilled = value; }
        }
        protected ManualResetEvent EndOfQueue {
            get { return mEndOfQueue; }
            set { mEndOfQueue = value; }
        }
        protected ManualResetEvent CanceledQueue {
            get { return mCanceledQueue; }
            set { mCanceledQueue = value; }
        }
        private ManualResetEvent mQueueFilled;
        private ManualResetEvent mEndOfQueue;
        private ManualResetEvent mCanceledQueue;

        /// <summary>
        /// An optional extra handle that is set on each Enqueue, so a caller can wait on several
        /// queues at once; this class never resets it.
        /// </summary>
        private EventWaitHandle mExternQueueFilledWaitHandle;
        public EventWaitHandle ExternQueueFilledWaitHandle {
            protected get { return mExternQueueFilledWaitHandle; }
            set { mExternQueueFilledWaitHandle = value; }
        }

        public SyncQueue() {
            this.CanceledQueue = new ManualResetEvent(false);
            this.QueueFilled = new ManualResetEvent(false);
            this.EndOfQueue = new ManualResetEvent(false);
        }

        public void Reset() {
            lock (this.Queue) {
                Clear();

                this.CanceledQueue.Reset();
                this.EndOfQueue.Reset();
            }
        }

        public void Clear() {
            lock (this.Queue) {
                this.Queue.Clear();
                this.QueueFilled.Reset();
            }
        }

        public bool Dequeue(out T item) {
            bool success = true;
            bool retry = false;
            item = default(T);

            // WaitAny returns the lowest index among signalled handles, so cancellation beats
            // pending items and pending items beat completion. After Complete, the remaining items
            // are still delivered before Dequeue returns false.
            int eventIndex = WaitHandle.WaitAny(new WaitHandle[]{
				this.CanceledQueue,
				this.QueueFilled,
				this.EndOfQueue});

            lock (this.Queue) {
                if (eventIndex == 0) {
                    // On cancel the remaining items are discarded. Every later Dequeue also
                    // returns false, because CanceledQueue stays set until Reset.
                    this.Queue.Clear();
                    success = false;
                }
                else if (eventIndex == 2) {
                    success = false;
                }
                else if (eventIndex == 1) {
                    if (this.Queue.Count > 0) {
                        item = this.Queue.Dequeue();
                    }
                    else {
                        // Another consumer may have taken the last item between the wait and the
                        // lock, so the call waits again instead of returning a default item.
                        retry = true;
                    }

                    // QueueFilled is reset only while the lock is held, so a concurrent Enqueue
                    // cannot set it in between and have that signal lost.
                    if (this.Queue.Count == 0)
                        this.QueueFilled.Reset();
                    success = true;
                }
            }
            if (retry)
                return Dequeue(out item);
            return success;
        }

        public void Enqueue(T item) {
            lock (this.Queue) {
                this.Queue.Enqueue(item);
                this.QueueFilled.Set();

                if(ExternQueueFilledWaitHandle != null)
                    this.ExternQueueFilledWaitHandle.Set();
            }
        }

        public void Complete() {
            this.EndOfQueue.Set();
        }

        public int Count {
            get {
                lock (this.Queue) {
                    return this.Queue.Count;
                }
            }
        }

        public void Cancel() {
            this.Cancel(null);
        }

        public void Cancel(Exception ex) {
            this.Exception = ex;
            this.CanceledQueue.Set();
        }

        public bool IsCanceled {
            get { return this.CanceledQueue.WaitOne(0, false); }
        }

        public bool IsEndOfQueue {
            get { return this.EndOfQueue.WaitOne(0, false); }
        }
    }
}
