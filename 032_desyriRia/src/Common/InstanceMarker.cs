/*
 * Counts live instances per type argument T and, for each named instance, records its name and the
 * call chain that created it. Static state belongs to each closed generic type, so
 * InstanceMarker<A> and InstanceMarker<B> keep separate counters, usage totals and tracker tables.
 * All of this state changes under one lock per closed type. Each constructor call needs one
 * matching Release for Usage to return to its earlier value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;

namespace de.syriRia.Common
{
    /// <summary>
    /// Marker für geöffnete Instanzen
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class InstanceMarker<T>
    {
        private static object mSyncRoot = new object();
        /// <summary>
        /// Maps an instance ID to its name and creation call chain; only named instances are
        /// entered.
        /// </summary>
        private static Dictionary<long, Pair<String, String>> mInstanceTracker = new Dictionary<long, Pair<String, String>>();


        #region Member

        private static long mCounter = 0;
        private static int mUsage = 0;
        private long mID = 0;

        #endregion

        #region Properties

        public static long Counter
        {
            get { return mCounter; }
            private set { mCounter = value; }
        }

        /// <summary>
        /// Anzahl der nicht freigegebenen Marker dieses Typs
        /// </summary>
        public static int Usage
        {
            get { return mUsage; }
            private set { mUsage = value; }
        }

        public long ID
        {
            get { return mID; }
            private set { mID = value; }
        }

        #endregion

        #region Constructor

        public InstanceMarker()
            : this(null)
        {
        }

        public InstanceMarker(String name)
        {
            lock (mSyncRoot)
            {
                // IDs start at 1 and rise with every instance for this T. Usage rises here and
                // falls again in Release.
                this.ID = Interlocked.Increment(ref mCounter);
                mUsage = Interlocked.Increment(ref mUsage);
                if (name != null)
                {
                    // Records up to eight frames above Stack, joined by "::".
                    mInstanceTracker[ID] = new Pair<string, string>(name, this.Stack(8));
                }
            }
        }

        #endregion

        #region Destructor

        public void Release()
        {
            lock (mSyncRoot)
            {
                mUsage = Interlocked.Decrement(ref mUsage);
                if (mInstanceTracker.ContainsKey(ID))
                {
                    mInstanceTracker.Remove(ID);
                }
            }
        }

        #endregion

        #region Eventhandling

        public override string ToString()
        {
            return String.Format("{0}: {1} #{2} Thread {3}]", typeof(T).Name, this.ID, Usage, Thread.CurrentThread.ManagedThreadId);
        }

        public String Stack(int depth)
        {
            // Skipping one frame drops Stack itself, so the first entry is its caller. Each entry
            // is the declaring type name and the method name, for example
            // "Form1.Load::Program.Main", and at most depth entries are taken.
            StackTrace trace = new StackTrace(1,false);
            StackFrame[] frames = trace.GetFrames();

            StringBuilder sb = new StringBuilder();
            String del = "";
            for (int i = 0; i < System.Math.Min(depth, frames.Length); i++)
            {
                sb.Append(del).AppendFormat("{0}.{1}", frames[i].GetMethod().DeclaringType.Name,frames[i].GetMethod().Name);
                del = "::";
            }
            return sb.ToString();
        }

        #endregion
    }
}
