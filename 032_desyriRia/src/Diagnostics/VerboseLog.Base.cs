/*
 * Defines the base for verbose log sinks: subclasses implement WriteLine(string), and the category
 * overload builds a line with Format before writing it. FormatMessage prefixes a thread id,
 * timestamp and entry-type letter to an indented message.
 */
using System;
using System.Diagnostics;

namespace de.syriRia.Diagnostics
{
  public abstract class VerboseLog : IDisposable
  {
    protected int mIndentSize = 2;
    protected int mIndentLevel;



    #region Methodes
    public abstract void WriteLine( string msg );
    public virtual void WriteLine( string category, string msg, System.Diagnostics.EventLogEntryType logEntryType, int indentLevel )
    {
      string fMsg = Format( category, msg, logEntryType, indentLevel );
      WriteLine( fMsg );
    }

    public virtual void Flush()
    { }
    #endregion


    #region Properties
    public int IndentSize
    {
      get { return mIndentSize; }
      // Negative values are clamped to 0.
      set
      {
        mIndentSize = value;
        if ( mIndentSize < 0 )
          mIndentSize = 0;
      }
    }
    public int IndentLevel
    {
      get { return mIndentLevel; }
      // Negative values are clamped to 0.
      set
      {
        mIndentLevel = value;
        if ( mIndentLevel < 0 )
          mIndentLevel = 0;
      }
    }

    public static string FormatMessage(string category,
                                       string msg,
                                       System.Diagnostics.EventLogEntryType logEntryType,
                                       int indentLevel,
                                       int indentSize)
    {
      // A negative level returns a separator of 80 dashes instead of a message.
      if (indentLevel < 0)
        return "".PadLeft(80, '-');

      // Indent is size times level, e.g. level 3 at size 2 adds 6 spaces.
      msg = "".PadLeft(indentSize * indentLevel, ' ') + msg;


      // [threadid] d.m time#ms - E: text
      msg = String.Format("[{0:D2}] {1}.{2} {3}#{4:D3} - {5}: {6}", System.Threading.Thread.CurrentThread.ManagedThreadId,
                           DateTime.Now.Day,
                           DateTime.Now.Month,
                           DateTime.Now.ToLongTimeString(),
                           DateTime.Now.Millisecond,
                           logEntryType.ToString().Substring(0, 1).ToUpper(),
                           msg);
      return msg;
    }



    public virtual string Format( string category, string msg, System.Diagnostics.EventLogEntryType logEntryType, int indentLevel )
    {
      // Uses the IndentSize property, so a clamped value is applied.
      return FormatMessage( category, msg, logEntryType, indentLevel, IndentSize );
    }
    #endregion


    #region IDisposable Members

    public virtual void Dispose()
    { }

    #endregion
  }

}
