/*
 * Times code sections by wrapping the system high-resolution stopwatch and writing timing lines to
 * the "Messungen" session log through Verboser. The constructor can open a bracketed, indented
 * block, and Dispose closes it. Start and Stop calls that carry a description write a status line
 * with total and delta seconds. Start-block and end-block lines are also stored per name in
 * StopwatchData, and ReportData summarises those samples. mElapsedTicks holds time carried over
 * from serialization or cloning and is added to the inner watch's ticks in every reading.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace de.syriRia.Diagnostics
{
  /// <summary>
  /// Wrapper for high resolution timer System.Diagnostics.Stopwatch.
  /// Use for profiling, because the call overhead of this class isn't measured in.
  /// Overhead is minimal, because of MBR-Wrapper (no unnecessary callings)
  /// </summary>
  [Serializable]
  internal sealed class Stopwatch : MarshalByRefObject, IStopwatch, ICloneable, IDisposable
  {
    /// <summary>
    /// Per-name samples from start/end block status lines. It is not serialized, so OnDeserialized
    /// rebuilds it.
    /// </summary>
    [NonSerialized]
    Dictionary<string, StopwatchData> StopwatchDatas = new Dictionary<string, StopwatchData>();

    /// <summary>
    /// Null after Dispose; the null checks in Start, Stop, Report and WriteStatus turn those calls
    /// into no-ops then.
    /// </summary>
    [NonSerialized]
    internal System.Diagnostics.Stopwatch mStopwatch = new System.Diagnostics.Stopwatch();

    string mTitle;
    
    /// <summary>
    /// True while a constructor-opened block still needs its closing "]" and indent decrease in
    /// Dispose.
    /// </summary>
    bool mBlock; 
    bool mIsDisposed;
    /// <summary>
    /// Running state captured in OnSerializing, so the watch can be restarted after serialization
    /// and deserialization.
    /// </summary>
    bool mIsRunning;
    long mElapsedTicks;           // Sum of all ElapsedTicks before last Start()-Command
    /// <summary>
    /// Inner-watch tick count at the last status line; the next line's delta is measured from it.
    /// </summary>
    long mLastDelta = 0;

    /// <summary>
    /// With a title and beginBlock, writes "[title" and raises the log indent until Dispose.
    /// </summary>
    internal Stopwatch(String title, bool beginBlock)
    {
      Register();

      mBlock = beginBlock;

      mTitle = title ?? "";
      if ((mTitle != "") & beginBlock) WriteLineVerbose((beginBlock ? "[" : "") + title);
       if (beginBlock) Verboser.IncIndentLevel("Messungen");
    }

    internal Stopwatch(String title) : this(title, false)
    {
    }
    internal Stopwatch()
      : this(null)
    {
    }
    public static IStopwatch CreateAndStart(String title, string description, bool beginBlock)
    {
      string newTitle = title;
      // Only a block opening shows the description, e.g. "[Load/xml"; otherwise the description
      // goes to Start(description) as a status line.
      if ( beginBlock && !string.IsNullOrEmpty( description ) )
        newTitle += "/" + description;
      IStopwatch sw = new Stopwatch(newTitle, beginBlock);

      if ( beginBlock )
      {
        // Resets the title to the plain title so later status lines are prefixed "Load/" only.
        sw.Title = title;
        sw.Start();
      }
      else
        sw.Start( description );

      return sw;
    }

    public static IStopwatch CreateAndStart(String title, bool beginBlock)
    {
      IStopwatch sw = new Stopwatch(title, beginBlock);
      sw.Start();
      return sw;
    }

    private void Register()
    {
      // Called on every construction, so the "Messungen" log exists before any line is written.
      Verboser.RegisterSessionLog( "Messungen", new FileVerboseLog( "Messungen" ), true );
    }


    #region Methoden aus Stopwatch

    /// <summary> Starts measuring elapsed time</summary>
    public void Start()
    {
      // Stopwatch starten falls noch nicht ausgeführt.
      if (mStopwatch != null)
        mStopwatch.Start();
    }

    /// <summary>
    /// Writes the status line before starting, so logging time is not measured; it also records a
    /// block start for the description's name.
    /// </summary>
    public void Start( string description )
    {
      WriteStatus( description, true, false );
      Start();
    }



    /// <summary>  Stops measuring elapsed time for an interval</summary>
    public void Stop()
    {
      // Stopwatch anhalten.
      if (mStopwatch != null)
        mStopwatch.Stop();
    }

    /// <summary>
    /// Stops first so the status shows the final time; it also records a block end for the
    /// description's name.
    /// </summary>
    public void Stop( string description )
    {
      Stop();
      WriteStatus( description, false, true );
    }


    /// <summary>  Resets the measured elapsed time</summary>
    public void Reset()
    {
      mStopwatch.Reset();
      // Zeroes the delta base too, otherwise the next delta would be measured from a stale tick
      // count.
      mLastDelta = 0;
    }

    /// <summary>
    /// Stops the watch, reports with message, and restarts it.
    /// </summary>
    public void Report(string key, string message)
    {
      if (mStopwatch != null)
      {
        // Only reports once the watch has run or holds time. Stopping around the write keeps
        // logging cost out of the measurement.
        if (mStopwatch.IsRunning || mElapsedTicks + mStopwatch.ElapsedTicks > 0)
        {
          Stop();
          WriteStatus(key, message);
          Start();
        }
      }
    }

    public void Report(string description, bool startBlock, bool endBlock)
    {
      if (mStopwatch != null)
      {
        if (mStopwatch.IsRunning || mElapsedTicks + mStopwatch.ElapsedTicks > 0)
        {
          Stop();
          WriteStatus(description, startBlock, endBlock);
          Start();

          return;
        }
      }
      // Reached when there is no elapsed time to report; the description is logged without timing
      // or block bookkeeping.
      WriteLineVerbose(description);


    }


    #endregion    


    #region Eigenschaften

    /// <summary>
    /// Global title for measurements
    /// </summary>
    public string Title
    {
      get
      {
        return mTitle;
      }
      set
      {
        mTitle = value;
      }
    }


    /// <summary>
    /// Gets the total elapsed time measured by the current instance, in timer ticks.
    /// </summary>
    public long ElapsedTicks
    {
      get
      {
        return mElapsedTicks + mStopwatch.ElapsedTicks;
      }
    }


    /// <summary>
    /// Gets the total elapsed time measured by the current instance, in seconds.
    /// </summary>
    public double ElapsedSeconds
    {
      get
      {
        long l_ticks = mElapsedTicks + mStopwatch.ElapsedTicks;
        long l_freq = System.Diagnostics.Stopwatch.Frequency;
        // Frequency is ticks per second, e.g. 3,000,000 ticks at 1,000,000 Hz gives 3.0.
        return (double)l_ticks / l_freq;
      }
    }



    #endregion


    #region Private Methoden

    /// <summary>
    /// Write a simple line to logfile
    /// </summary>
    void WriteLineVerbose(string description)
    {
      Verboser.WriteLineVerbose("Messungen", description);
    }

    /// <summary>
    /// Sends the status line to System.Diagnostics.Trace under category key, not to the Messungen
    /// log.
    /// </summary>
    void WriteStatus(string key, string description)
    {
      if (this.mStopwatch == null)
        return;

      try
      {
        long l_ticks = this.mElapsedTicks + this.mStopwatch.ElapsedTicks;
        long freq = System.Diagnostics.Stopwatch.Frequency;
        double tim = (double)l_ticks / freq;
        // Delta counts from the previous status line, e.g. 1,500,000 total ticks, a base of
        // 1,250,000 and 1,000,000 Hz give 0.25 s.
        double delta = (double)(l_ticks - mLastDelta) / freq;

        string l_globalTitle = !string.IsNullOrEmpty(this.mTitle) ? this.mTitle + "/" : "";

        // E.g. 1.5 s total, 0.25 s delta, title "T" and description "x" give "001.500000
        // (000.250000)- T/x".
        string msg = String.Format("{1:000.000000} ({3:000.000000})- {2}{0}", description, tim, l_globalTitle, delta);

        System.Diagnostics.Trace.WriteLine(msg, key);
        if (mStopwatch != null)
          mLastDelta = this.mStopwatch.ElapsedTicks;
      }
      catch
      { } 
    }

    /// <summary>
    /// Logs a timed line to Messungen; when a block starts or ends, it also feeds the time to that
    /// name's StopwatchData.
    /// </summary>
    void WriteStatus(string description, bool startBlock, bool endBlock)
    {
      if (this.mStopwatch == null)
        return;
      try
      {
        long l_ticks = this.mElapsedTicks + this.mStopwatch.ElapsedTicks;
        long freq = System.Diagnostics.Stopwatch.Frequency;
        double tim = (double)l_ticks / freq;
        double delta = (double)(l_ticks - mLastDelta) / freq;

        string l_globalTitle = !string.IsNullOrEmpty(this.mTitle) ? this.mTitle + "/" : "";

        if ((startBlock | endBlock))
        {
          string name = description;
          // Strips a ">>>" or "<<<" marker, so ">>>load" and "<<<load" add to the same "load"
          // entry.
          if (description.StartsWith(">>>") || description.StartsWith("<<<"))
            name = description.Substring(3);

          if (!StopwatchDatas.ContainsKey(name))
          {
            StopwatchDatas.Add(name, new StopwatchData());
          }

          // startBlock wins if both flags are set.
          if (startBlock)
            StopwatchDatas[name].Start(tim);
          else
            if (endBlock)
              StopwatchDatas[name].Stop(tim);
        }
        string msg = String.Format("{1:000.000000} ({3:000.000000})- {2}{0}", description, tim, l_globalTitle, delta);
        WriteLineVerbose(msg);

        if (this.mStopwatch != null)
          mLastDelta = this.mStopwatch.ElapsedTicks;
      }
      catch
      {  }
    }
    #endregion

    #region member IStopwatch

    // IClonable
    public object Clone()
    {
      // Pauses this watch so the tick count copied to the clone is stable; both restart together
      // when it was running.
      bool wasRunning = this.mStopwatch.IsRunning;
      if (wasRunning)
        this.mStopwatch.Stop();

      // MemberwiseClone is shallow, so the clone shares the StopwatchDatas dictionary with this
      // instance.
      Stopwatch l_clone = (Stopwatch)this.MemberwiseClone();

      // Kopieren des Stopwatch resultiert in einer AccessViolation, deswegen ein neuer Stopwatch
      l_clone.mStopwatch = new System.Diagnostics.Stopwatch();

      // die bis hier verlaufene Zeit übernehmen
      l_clone.mElapsedTicks = this.mStopwatch.ElapsedTicks;


      if (wasRunning)
      {
        l_clone.mStopwatch.Start();

        this.mStopwatch.Start();
      }

      return l_clone;
    }


    // IDispose
    public void Dispose()
    {
      // A second Dispose returns here, so the block is never closed twice.
      if (mIsDisposed)
        return;

      mIsDisposed = true;

      bool wasRunning = false;
      if (mStopwatch != null)
      {
        wasRunning = mStopwatch.IsRunning;
        mStopwatch.Stop();
      }

      string blockEnd = "";
      if (mBlock)
      {
        blockEnd = "]";
        Verboser.DecIndentLevel("Messungen");
        mBlock = false;
      }

      if (!String.IsNullOrEmpty(mTitle))
      {
        // A running watch logs a timed end-block line for its title; a stopped one logs the plain
        // title.
        if (wasRunning)
          WriteStatus(mTitle + blockEnd, false, true);
        else
          WriteLineVerbose(mTitle + blockEnd);

        mTitle = null;
      }

      mStopwatch = null;
    }

    #endregion

    #region Serializing/Deserializing
    [System.Runtime.Serialization.OnSerializing()]
    void OnSerializing(System.Runtime.Serialization.StreamingContext context)
    {
      // Folds the inner ticks into mElapsedTicks so the serialized field carries the total. The
      // inner watch is restarted to time the serialization itself.
      mIsRunning = mStopwatch.IsRunning;
      if (mIsRunning)
        this.Stop();

      mElapsedTicks = mElapsedTicks + mStopwatch.ElapsedTicks;
      mStopwatch.Reset();
      mStopwatch.Start();
    }

    [System.Runtime.Serialization.OnSerialized()]
    void OnSerialized(System.Runtime.Serialization.StreamingContext context)
    {
      // Zeroes mElapsedTicks while writing, so "Serialized." shows only the time serialization
      // took, then restores the total.
      long l_elapsedTicks = mElapsedTicks;
      this.mElapsedTicks = 0;
      this.Stop("Serialized.");
      this.mElapsedTicks = l_elapsedTicks;
      mStopwatch.Reset();
      if (mIsRunning)
        mStopwatch.Start();
    }

    [System.Runtime.Serialization.OnDeserializing()]
    void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
    {
      // The inner watch is not serialized, so it is recreated here and started to time
      // deserialization.
      mStopwatch = new System.Diagnostics.Stopwatch();
      mStopwatch.Start();
    }


    [System.Runtime.Serialization.OnDeserialized()]
    void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
    {
      long l_elapsedTicks = mElapsedTicks;
      mElapsedTicks = 0;
      // Recreated because the dictionary is not serialized and would be null here.
      StopwatchDatas = new Dictionary<string, StopwatchData>();
      this.Stop("Deserialized.");
      mStopwatch.Reset();
      if (mIsRunning)
        mStopwatch.Start();
      mElapsedTicks = l_elapsedTicks;
    }
    #endregion

    #region Member IStopwatchReport

    public void ReportData()
    {
      if (StopwatchDatas.Count > 0)
      {
        this.WriteStatus( "--------------STATISICTICS--------------", false, false );
        foreach (KeyValuePair<string, StopwatchData> data in StopwatchDatas)
        {
          double dev;
          double mean = data.Value.Mean( out dev );
          // Each line is "name;count;mean;deviation", e.g. "load;4;000.120000;000.010000".
          string key = String.Format( "{0};{3};{1:000.000000};{2:000.000000}", data.Key.Trim(), mean, dev, data.Value.Count );
          WriteLineVerbose( key );
        }
        this.WriteStatus( "--------------STATISICTICS--------------", false, false );

      }
    }

    public void ClearData()
    {
      StopwatchDatas.Clear();
    }

    #endregion
  }
}
