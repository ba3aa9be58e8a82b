/*
 * Declares a disposable, cloneable timer. It starts and stops, optionally with descriptions,
 * reports labelled blocks, exposes elapsed ticks and seconds, and reports or clears its collected
 * data.
 */
using System;

namespace de.syriRia.Diagnostics
{
    /// <summary>
    /// Internes Interface für das Diagnostics-Namespace.
    /// </summary>
    public interface IStopwatch : System.ICloneable, IDisposable
    {
        void Reset();
        void Report(string description, bool startBlock, bool endBlock);
        void Start();
        void Start(string description);
        void Stop();
        void Stop(string description);

        string Title { get;set;}
        long ElapsedTicks {get;}
        double ElapsedSeconds {get;}

        void ReportData();
        void ClearData();
    }
}
