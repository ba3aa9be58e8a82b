using System;
using System.Diagnostics;
using System.Threading;
using de.syriRia.Common;

namespace de.syriRia.Diagnostics
{
    /// <summary>
    /// Wird diese Klasse zum ErstenMal referenziert, wird vorher der Konstruktor aufgeurfen und wird das
    /// statische Datenelement initialisiert.
    /// </summary>
    public static class Verboser
    {
        /// <summary>
        /// Runs once, on first use of any member. Each setup step is wrapped in its own empty
        /// catch, so a failure in one leaves the others and the class usable; a throwing static
        /// constructor would make every later call fail with a type-initialization error.
        /// </summary>
        static Verboser()
        {
            mDriver = null;
            // Error output is on by default; only a "-v" argument parsed below changes it.
            mTraceLevel = TraceLevel.Error;
            // Coded messages from Log pass through at every level unless MessageLevel is lowered,
            // because Verbose is the highest TraceLevel.
            mMsgLevel = TraceLevel.Verbose;

            // wenn die Driver-Property aufgerufen wird, wird der Driver instanziert (falls noch nicht gemacht)

            try
            {
                // setzen des default-wertes für den Driver (zur Zeit ist es das FileVerboseLog)
                Driver.SetDefaultVerboseLog(new FileVerboseLog());

                // nun parsen wir die CommandLineArgs und wenn welche vorhanden sind, wird das TraceLevel entsprechend eingestellt
                ParseCommandLineArgs(MdApplicationContext.CommandLineArguments);
            }
            catch
            {
            }

            // Switches the Application event log to overwrite old entries, so writes there keep
            // working when it is full. This needs rights the process may lack, and any failure is
            // ignored.
            try
            {
                if (EventLog.Exists("Application"))
                {
                    EventLog log = new EventLog("Application");

                    if (log.OverflowAction != OverflowAction.OverwriteAsNeeded)
                    {
                        // With OverwriteAsNeeded the retention-days argument is not used, so 0 is
                        // passed.
                        log.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 0);
                    }
                }
            }
            catch
            {
            }

            // Registers the two session logs that Log writes to: "MSG" for every coded message and
            // "EXC" for the full exception text. Both use the prefix "Messages" but different file
            // prefixes, so they end up in separate files.
            try
            {
                FileVerboseLog l = new FileVerboseLog();
                l.Prefix = "Messages";
                l.FilePrefix = "mdMsg";

                // This runs inside the static constructor, so CurrentSession here is the session
                // of whichever thread first touched the class.
                RegisterSessionLog("MSG", l);
                l = new FileVerboseLog();
                l.Prefix = "Messages";
                l.FilePrefix = "mdExc";
                RegisterSessionLog("EXC", l);
            }
            catch
            {
            }
        }

        #region Properties

        /// <summary>
        /// Liefert die  <see cref="DefaultVerboseDriver"/>-Instanz.
        /// </summary>
        public static DefaultVerboseDriver Driver
        {
            // The lazy creation is not locked, so two threads reaching this at the same time can
            // each build a driver, and the last one assigned wins.
            get
            {
                // wenn noch keine Instanz erzeugt wurde, wird dies jetzt gemacht.
                if (mDriver == null)
                {
                    // hier wird ausgewertet, ob es sich um einen client- oder serverprozess handlet.
                    if (MdApplicationContext.Host.IsClient)
                    {
                        // in diesem Falle handelt es sich um einen client-prozess.
                        mDriver = new DefaultVerboseDriver(false);
                    }
                    else
                    {
                        // in diesem Falle handelt es sich um einen serverprozess.
                        mDriver = new DefaultVerboseDriver(true);
                    }
                }

                return mDriver;
            }
            private set
            {
                mDriver = value;
            }
        }

        /// <summary>
        /// Gets/sets the verbose level to write error messages.
        /// </summary>
        public static TraceLevel Verbose
        {
            get
            {
                return mTraceLevel;
            }
            set
            {
                mTraceLevel = value;
            }
        }

        /// <summary>
        /// Gets/sets the verbose level to log messages.
        /// </summary>
        public static TraceLevel MessageLevel
        {
            get
            {
                return mMsgLevel;
            }
            set
            {
                mMsgLevel = value;
            }
        }

        #endregion

        #region Session Helpers

        /// <summary>
        /// Sessions are looked up by managed thread id, so every call resolves its categories
        /// against the session of the calling thread.
        /// </summary>
        internal static Session CurrentSession
        {
            get
            {
                return Sessions.GetSessionByThreadId(Thread.CurrentThread.ManagedThreadId);
            }
        }

        #endregion

        #region RegisterVerboseLog

        /// <summary>
        /// Registriert einen <see cref="VerboseLog"/> unter der spezifizierten Category
        /// </summary>
        /// <param name="category">Die Kategory unter der sich der Log verwenden lässt.</param>
        /// <param name="log">Der <see cref="VerboseLog"/>, welcher verwendet werden soll.</param>
        /// <param name="ifUndefined">Wenn <c>true</c> wird der VerboseLog nur registriert, wenn die Category noch nicht registriert wurde.
        /// Wenn die Category bereits ein anderes VerboseLog registriert hat, bleibt dieses aktiv. Wenn <c>false</c>,
        /// wird der registrierte VerboseLog für die Category immer ersetzt.</param>
        public static void RegisterVerboseLog(string category, VerboseLog log, bool ifUndefined)
        {
            // Builds a category of the default type. RegisterSessionLog instead passes
            // VerboseCategoryType.Session, so the same name can exist in both kinds.
            VerboseCategory cat = new VerboseCategory(category, CurrentSession);
            Driver.RegisterVerboseLog(cat, log, ifUndefined);
        }

        /// <summary>
        /// Registriert einen <see cref="VerboseLog" /> unter der spezifizierten Category
        /// </summary>
        /// <param name="category">Die Kategory unter der sich der Log verwenden läßt.</param>
        /// <param name="log">Der <see cref="VerboseLog" />, welcher verwendet werden soll.</param>
        public static void RegisterVerboseLog(string category, VerboseLog log)
        {
            VerboseCategory cat = new VerboseCategory(category, CurrentSession);
            Driver.RegisterVerboseLog(cat, log);
        }

        /// <summary>
        /// Registriert ein session-spezifisches <see cref="VerboseLog" /> unter der spezifizierten category.
        /// </summary>
        /// <param name="category">Die category unter der sich der Log verwenden läßt.</param>
        /// <param name="log">Der <see cref="VerboseLog" />, welcher verwendet wird.</param>
        public static void RegisterSessionLog(string category, FileVerboseLog log)
        {
            RegisterSessionLog(category, log, false);
        }

        /// <summary>
        /// Registriert ein session-spezifisches <see cref="VerboseLog" /> unter der spezifizierten category.
        /// </summary>
        /// <param name="category">Die category unter der sich der Log verwenden läßt.</param>
        /// <param name="log">Der <see cref="VerboseLog" />, welcher verwendet wird.</param>
        /// <param name="ifUndefined">Wenn <c>true</c> wird der <see cref="VerboseLog" /> nur registriert, wenn die category noch nicht registriert ist.
        /// Wenn die category bereits ein anderer <see cref="VerboseLog" /> registriert hat, bleibt dieser verwendet. Wenn <c>false</c>,
        /// Wird der registrierte VerboseLog für die category immer ersetzt.</param>
        public static void RegisterSessionLog(string category, FileVerboseLog log, bool ifUndefined)
        {
            VerboseCategory cat = new VerboseCategory(VerboseCategoryType.Session, category, CurrentSession);
            Driver.RegisterVerboseLog(cat, log, ifUndefined);
        }

        /// <summary>
        /// Deregistriert ein registriertes VerboseLog für eine spezifizierte category.
        /// </summary>
        /// <param name="category">Die category.</param>
        public static void UnregisterVerboseLog(string category)
        {
            VerboseCategory cat = new VerboseCategory(category, CurrentSession);
            Driver.UnregisterVerboseLog(cat);
        }
        #endregion

        #region Indent, Dedent etc.

        /// <summary>
        /// Erhöht den Einrückungspegel für eine spezifische Category um 1.
        /// </summary>
        /// <param name="category">Die Category.</param>
        public static void IncIndentLevel(string category)
        {
            // The category is looked up through the driver rather than built new, so the indent
            // change applies to the category that WriteLine calls use for this name and session.
            VerboseCategory cat = Driver.GetCategory(category, CurrentSession);
            Driver.IncIndentLevel(cat);
        }

        /// <summary>
        /// Erniedrigt den Einrückungspegel für eine spezifische Category um 1.
        /// </summary>
        /// <param name="category">Die Category.</param>
        public static void DecIndentLevel(string category)
        {
            VerboseCategory cat = Driver.GetCategory(category, CurrentSession);
            Driver.DecIndentLevel(cat);
        }

        /// <summary>
        /// Setzt die Anzahl der einzurückenden Zeichen für einen spezifischen Indent-Pegel.
        /// </summary>
        /// <param name="category">Die Category.</param>
        /// <param name="value">Anzahl der einzurückenden Zeichen.</param>
        public static void SetIndentSize(string category, int value)
        {
            VerboseCategory cat = Driver.GetCategory(category, CurrentSession);
            Driver.SetIndentSize(cat, value);
        }
        #endregion

        #region WriteLine-Funktionen

        #region méthode WriteLineError

        /// <summary>
        /// Gibt einen Verbose-Text mit der Kategory ERR aus, sofern die <see cref="Verbose" />-Property nicht <see cref="TraceLevel.Off" /> ist.
        /// </summary>
        /// <param name="msg">Die Meldung.</param>
        public static void WriteLineError(string msg)
        {
            // EventLog nicht benützen, um eine Meldung kommt es immer zweimal
            WriteLineError(null, msg, EventLogEntryType.Error);
        }

        /// <summary>
        /// Schreibt einen Fehlertext in die spezifizierte category und die EventLog-Datei.
        /// </summary>
        /// <param name="category">Die category, in die die Fehlermeldung geschrieben wird.</param>
        /// <param name="msg">Der Text, welcher geschrieben werden soll.</param>
        public static void WriteLineError(string category, System.Text.StringBuilder msg)
        {
            Verboser.WriteLineError(category, msg.ToString());
        }

        /// <summary>
        /// Schreibt einen Fehlertext in die spezifizierte category und die EventLog-Datei.
        /// </summary>
        /// <param name="category">Die category, in die die Fehlermeldung geschrieben wird.</param>
        /// <param name="msg">Der Text, welcher geschrieben werden soll.</param>
        public static void WriteLineError(string category, string msg)
        {
            WriteLineError(category, msg, EventLogEntryType.Error);
        }

        /// <summary>
        /// Gibt einen Verbose-Text mit der Kategory ERR aus, sofern die <see cref="Verbose" />-Property nicht <see cref="TraceLevel.Off" /> ist.
        /// </summary>
        /// <param name="msg">Die Meldung.</param>
        /// <param name="logEntryType">Gibt an, mit welchem <see cref="EventLogEntryType" /> die Meldung in das Event-Log (detail siehe <see cref="EventLog.WriteEntry(string, EventLogEntryType)" /> )
        /// geschrieben wird.</param>
        public static void WriteLineError(string msg, EventLogEntryType logEntryType)
        {
            // EventLog nicht benützen, um eine Meldung kommt es immer zweimal
            WriteLineError(null, msg, logEntryType);
        }

        /// <summary>
        /// Schreibt einen Fehlertext in die default-category und die EventLog-Datei.
        /// </summary>
        /// <param name="e">Die Exception-Info</param>
        public static void WriteLineError(Exception e)
        {
            // For a null exception a stack trace of this call site is written instead, so the
            // caller can still be located. This takes two entries, the notice first and then the
            // trace.
            if (e != null)
            {
                WriteLineError(null, e.ToString(), EventLogEntryType.Error);
            }
            else
            {
                // true asks for file and line information, which is only present when symbol files
                // are available.
                StackTrace st = new StackTrace(true);
                WriteLineError(null, "Das Exception-Objekt war null. Es folgt der Stacktrace", EventLogEntryType.Error);
                WriteLineError(null, st.ToString(), EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Schreibt einen Fehlertext in die spezifizierte category und die EventLog-Datei.
        /// </summary>
        /// <param name="category">Die category, in die die Fehlermeldung geschrieben wird.</param>
        /// <param name="e">Die Exception-Info</param>
        public static void WriteLineError(string category, Exception e)
        {
            if (e != null)
            {
                WriteLineError(category, e.ToString(), EventLogEntryType.Error);
            }
            else
            {
                StackTrace st = new StackTrace(true);
                WriteLineError(category, "Das Exception-Objekt war null. Es folgt der Stacktrace", EventLogEntryType.Error);
                WriteLineError(category, st.ToString(), EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Schreibt einen Fehlertext in die spezifizierte category und die EventLog-Datei.
        /// </summary>
        /// <param name="category">Die category, in die die Fehlermeldung geschrieben wird.</param>
        /// <param name="msg">Der Text, welcher geschrieben werden soll.</param>
        /// <param name="logEntryType">Gibt an, mit welchem <see cref="EventLogEntryType" /> die Meldung in das Event-Log (detail siehe <see cref="EventLog.WriteEntry(string, EventLogEntryType)" /> )
        /// geschrieben wird.</param>
        public static void WriteLineError(string category, string msg, EventLogEntryType logEntryType)
        {
            // Every level check below relies on TraceLevel order: Off 0, Error 1, Warning 2, Info
            // 3, Verbose 4. Errors are written at every level except Off.
            VerboseCategory cat = Driver.GetCategory(category, CurrentSession);

            if (Verbose != TraceLevel.Off)
            {
                Driver.WriteLine(cat, msg, logEntryType);
            }
        }

        #endregion

        #region méthode WriteLineWarning

        /// <summary>
        /// Gibt einen Verbose-Text mit der Kategory WARN aus, sofern die <see cref="Verbose" />-Property nicht <see cref="TraceLevel.Off" /> noch <see cref="TraceLevel.Error" /> ist.
        /// </summary>
        /// <param name="msg">Die Meldung.</param>
        public static void WriteLineWarning(string msg)
        {
            WriteLineWarning(null, msg, EventLogEntryType.Warning);
        }

        /// <summary>
        /// Gibt einen Verbose-Text mit der Kategory WARN aus, sofern die <see cref="Verbose" />-Property nicht <see cref="TraceLevel.Off" /> noch <see cref="TraceLevel.Error" /> ist.
        /// </summary>
        /// <param name="category">Die Kategory, in die die Meldung geschrieben wird.</param>
        /// <param name="msg">Die Meldung.</param>
        public static void WriteLineWarning(string category, string msg)
        {
            WriteLineWarning(category, msg, EventLogEntryType.Warning);
        }

        /// <summary>
        /// Gibt einen Verbose-Text mit der Kategory WARN aus, sofern die <see cref="Verbose" />-Property nicht <see cref="TraceLevel.Off" /> noch <see cref="TraceLevel.Error" /> ist.
        /// </summary>
        /// <param name="msg">Die Meldung.</param>
        public static void WriteLineWarning(string msg, EventLogEntryType logEntryType)
        {
            WriteLineWarning(null, msg, logEntryType);
        }

        /// <summary>
        /// Gibt einen Verbose-Text mit der Kategory WARN aus, sofern die <see cref="Verbose" />-Property nicht <see cref="TraceLevel.Off" /> noch <see cref="TraceLevel.Error" /> ist.
        /// </summary>
        /// <param name="category">Die Kategory, in die die Meldung geschrieben wird.</param>
        /// <param name="msg">Die Meldung.</param>
        /// <param name="logEntryType">Gibt an, mit welchem <see cref="EventLogEntryType" /> die Meldung in das Event-Log (detail siehe <see cref="EventLog.WriteEntry(string, EventLogEntryType)" /> )
        /// geschrieben wird.</param>
        public static void WriteLineWarning(string category, string msg, EventLogEntryType logEntryType)
        {
            VerboseCategory cat = Driver.GetCategory(category, CurrentSession);

            // Equivalent to Verbose >= TraceLevel.Warning; for example, level Warning (2) writes
            // warnings but drops Info and Verbose text.
            if ((Verbose == TraceLevel.Warning) ||
                (Verbose == TraceLevel.Info) ||
                (Verbose == TraceLevel.Verbose))
            {
                Driver.WriteLine(cat, msg, logEntryType);
            }
        }

        #endregion

        #region méthode WriteLineInfo

        /// <summary>
        /// Gibt einen Verbose-Text mit der Kategory INFO aus, sofern die <see cref="Verbose" />-Property nicht <see cref="TraceLevel.Off" />, <see cref="TraceLevel.Error" /> noch <see cref="TraceLevel.Warning" /> ist.
        /// </summary>
        /// <param name="msg">Die Meldung.</param>
        public static void WriteLineInfo(System.Text.StringBuilder msg)
        {
            Verboser.WriteLineInfo(msg.ToString());
        }

        /// <summary>
        /// Gibt einen Verbose-Text mit der Kategory INFO aus, sofern die <see cref="Verbose" />-Property nicht <see cref="TraceLevel.Off" />, <see cref="TraceLevel.Error" /> noch <see cref="TraceLevel.Warning" /> ist.
        /// </summary>
        /// <param name="msg">Die Meldung.</param>
        public static void WriteLineInfo(string msg)
        {
            WriteLineInfo(null, msg, EventLogEntryType.Information);
        }

        /// <summary>
        /// Gibt einen Verbose-Text mit der Kategory INFO aus, sofern die <see cref="Verbose" />-Property nicht <see cref="TraceLevel.Off" />, <see cref="TraceLevel.Error" /> noch <see cref="TraceLevel.Warning" /> ist.
        /// </summary>
        /// <param name="category">Die Kategory, in die die Meldung geschrieben wird.</param>
        /// <param name="msg">Die Meldung.</param>
        public static void WriteLineInfo(string category, System.Text.StringBuilder msg)
        {
            Verboser.WriteLineInfo(category, msg.ToString());
        }

        /// <summary>
        /// Gibt einen Verbose-Text mit der Kategory INFO aus, sofern die <see cref="Verbose" />-Property nicht <see cref="TraceLevel.Off" />, <see cref="TraceLevel.Error" /> noch <see cref="TraceLevel.Warning" /> ist.
        /// </summary>
        /// <param name="category">Die Kategory, in die die Meldung geschrieben wird.</param>
        /// <param name="msg">Die Meldung.</param>
        public static void WriteLineInfo(string category, string msg)
        {
            WriteLineInfo(category, msg, EventLogEntryType.Information);
        }

        /// <summary>
        /// Gibt einen Verbose-Text mit der Kategory INFO aus, sofern die <see cref="Verbose" />-Property nicht <see cref="TraceLevel.Off" />, <see cref="TraceLevel.Error" /> noch <see cref="TraceLevel.Warning" /> ist.
        /// </summary>
        /// <param name="msg">Die Meldung.</param>
        /// <param name="logEntryType">Gibt an, mit welchem <see cref="EventLogEntryType" /> die Meldung in das Event-Log (detail siehe <see cref="EventLog.WriteEntry(string, EventLogEntryType)" /> )
        /// geschrieben wird.</param>
        public static void WriteLineInfo(string msg, EventLogEntryType logEntryType)
        {
            WriteLineInfo(null, msg, logEntryType);
        }

        /// <summary>
        /// Gibt einen Verbose-Text mit der Kategory INFO aus, sofern die <see cref="Verbose" />-Property nicht <see cref="TraceLevel.Off" />, <see cref="TraceLevel.Error" /> noch <see cref="TraceLevel.Warning" /> ist.
        /// </summary>
        /// <param name="category">Die Kategory, in die die Meldung geschrieben wird.</param>
        /// <param name="msg">Die Meldung.</param>
        /// <param name="logEntryType">Gibt an, mit welchem <see cref="EventLogEntryType" /> die Meldung in das Event-Log (detail siehe <see cref="EventLog.WriteEntry(string, EventLogEntryType)" /> )
        /// geschrieben wird.</param>
        public static void WriteLineInfo(string category, string msg, EventLogEntryType logEntryType)
        {
            VerboseCategory cat = Driver.GetCategory(category, CurrentSession);

            // Written only at Info (3) or Verbose (4).
            if ((Verbose == TraceLevel.Info) || (Verbose == TraceLevel.Verbose))
            {
                Driver.WriteLine(cat, msg, logEntryType);
            }
        }

        #endregion

        #region méthode WriteLineVerbose

        /// <summary>
        /// Gibt einen Verbose-Text mit der Kategory Verbose aus, sofern die <see cref="Verbose" />-Property den Wert <see cref="TraceLevel.Verbose" /> hat.
        /// </summary>
        /// <param name="msg">Die Meldung.</param>
        public static void WriteLineVerbose(string msg)
        {
            WriteLineVerbose(null, msg, EventLogEntryType.Information);
        }

        /// <summary>
        /// Gibt einen Verbose-Text mit der Kategory Verbose aus, sofern die <see cref="Verbose" />-Property den Wert <see cref="TraceLevel.Verbose" /> hat.
        /// </summary>
        /// <param name="category">Die Kategory, in die die Meldung geschrieben wird.</param>
        /// <param name="msg">Die Meldung.</param>
        public static void WriteLineVerbose(string category, string msg)
        {
            WriteLineVerbose(category, msg, EventLogEntryType.Information);
        }

        /// <summary>
        /// Gibt einen Verbose-Text mit der Kategory Verbose aus, sofern die <see cref="Verbose" />-Property den Wert <see cref="TraceLevel.Verbose" /> hat.
        /// </summary>
        /// <param name="msg">Die Meldung.</param>
        /// <param name="logEntryType">Gibt an, mit welchem <see cref="EventLogEntryType" /> die Meldung in das Event-Log (detail siehe <see cref="EventLog.WriteEntry(string, EventLogEntryType)" /> )
        /// geschrieben wird.</param>
        public static void WriteLineVerbose(string msg, EventLogEntryType logEntryType)
        {
            WriteLineVerbose(null, msg, logEntryType);
        }

        /// <summary>
        /// Gibt einen Verbose-Text mit der Kategory Verbose aus, sofern die <see cref="Verbose" />-Property den Wert <see cref="TraceLevel.Verbose" /> hat.
        /// </summary>
        /// <param name="category">Die Kategory, in die die Meldung geschrieben wird.</param>
        /// <param name="msg">Die Meldung.</param>
        /// <param name="logEntryType">Gibt an, mit welchem <see cref="EventLogEntryType" /> die Meldung in das Event-Log (detail siehe <see cref="EventLog.WriteEntry(string, EventLogEntryType)" /> )
        /// geschrieben wird.</param>
        public static void WriteLineVerbose(string category, string msg, EventLogEntryType logEntryType)
        {
            VerboseCategory cat = Driver.GetCategory(category, CurrentSession);

            if (Verbose == TraceLevel.Verbose)
            {
                Driver.WriteLine(cat, msg, logEntryType);
            }
        }

        #endregion

        #endregion

        #region Log-Funktionen

        /// <summary>
        /// Gibt eine kodierte Meldung aus.
        /// </summary>
        /// <param name="msgId">Die Meldungs-Id.</param>
        /// <param name="ex">Die Exception.</param>
        /// <param name="params">Die Parameter für die Meldung.</param>
        public static void Log(uint msgId, Exception ex, params object[] @params)
        {
            // The two top bits of the id give the severity; the rest of the id selects the text.
            // For example, 0x80000012 masks to 0x80000000. Any top-bit value that has no case
            // below is dropped without output.
            LogType type = (LogType)(msgId & 0xc0000000);

            switch (type)
            {
                case LogType.Info:
                    // Coded messages are filtered by MessageLevel, not by Verbose, so the -v
                    // argument does not affect them.
                    if (MessageLevel >= TraceLevel.Info)
                    {
                        Log(EventLogEntryType.Information, msgId, ex, @params);
                    }
                    break;
                case LogType.Warning:
                    if (MessageLevel >= TraceLevel.Warning)
                    {
                        Log(EventLogEntryType.Warning, msgId, ex, @params);
                    }
                    break;
                case LogType.Error:
                    if (MessageLevel >= TraceLevel.Error)
                    {
                        Log(EventLogEntryType.Error, msgId, ex, @params);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Gibt eine kodierte Meldung aus.
        /// </summary>
        /// <param name="msgId">Die Meldungs-Id.</param>
        /// <param name="params">Die Parameter für die Meldung.</param>
        public static void Log(uint msgId, params object[] @params)
        {
            // da die message-id bereits die information enthält ob es sich hierbei um einen fehler, eine warnung oder nur eine information
            // handelt, brauchen wir das nicht durch unterschiedliche method-signaturen auszudrücken. lieber behalten wir hier das
            // ursprüngliche 'vorbild'.
            Log(msgId, null, @params);
        }

        /// <summary>
        /// Schreibt eine Meldung in den EventLog und in den verbose-log
        /// </summary>
        /// <param name="type">Der EventLog-Type</param>
        /// <param name="msgId">Message-ID</param>
        /// <param name="ex">Exception-Informationen</param>
        /// <param name="params">Message-Parameter</param>
        private static void Log(EventLogEntryType type, uint msgId, Exception ex, params object[] @params)
        {
            // The id prefix is always present, even when no resource text exists, so an unknown id
            // still shows up in the log.
            string msg = Verboser.GetMessage(msgId);

            try
            {
                // A format failure, such as too few parameters for the placeholders, is ignored
                // and the unformatted text is logged instead.
                msg = string.Format(msg, @params);
            }
            catch
            {
            }

            // The full exception text, with its continuation lines indented by a tab, goes only to
            // "EXC". "MSG" gets just the exception message, so that file stays one entry per line
            // group.
            if (ex != null)
            {
                // die folgezeilen der exception werden mit einem tab eingerueckt
                string exc = ex.ToString().Replace("\r\n", "\r\n\t");
                string msgException = string.Format("{0} -->\r\n\t{1}", msg, exc);

                VerboseCategory excCategory = Driver.GetCategory("EXC", CurrentSession);
                Driver.WriteLine(excCategory, msgException, type);

                msg = string.Format("{0} -->\r\n\t{1}", msg, ex.Message);
            }

            // Uses "MSG" and "EXC" as registered in the static constructor. If that registration
            // failed, what GetCategory returns here depends on the driver.
            VerboseCategory msgCategory = Driver.GetCategory("MSG", CurrentSession);
            Driver.WriteLine(msgCategory, msg, type);
        }

        /// <summary>
        /// Gibt die zur Meldungs-Id gehörige Meldung zurück.
        /// </summary>
        /// <param name="msgId">Die Meldungs-Id.</param>
        /// <returns>Die Meldung.</returns>
        private static string GetMessage(uint msgId)
        {
            // Only the low 26 bits become the resource key, so bits 26 to 29 are not part of the
            // key. For example, 0x80000012 gives "00000012", looked up as "msg00000012".
            string i = (msgId & 0x3ffffff).ToString("x").PadLeft(8, '0');
            string e = Messages.ResourceManager.GetString("msg" + i);

            // The result has the form "#00000012# text". When no resource text is found, the text
            // part is empty.
            e = string.Format("#{0}# {1}", i, (e == null) ? "" : e);

            return e;
        }
        #endregion

        #region Methoden

        /// <summary>
        /// Parst die übergebenen Kommandozeilen-Parameter und übernimmt ggf das TraceLevel.
        /// </summary>
        /// <param name="args">Die Kommandozeilen-Parameter.</param>
        private static void ParseCommandLineArgs(string[] args)
        {
            string[] o;

            // Only the first value after "-v" is used. Digits and letters are both accepted, and
            // the letter case does not matter. An unknown value leaves the level unchanged.
            if (Utility.ParseCommandLine(args, "-v", out o))
            {
                switch (o[0].ToLower())
                {
                    case "0":
                    case "o":
                        Verbose = TraceLevel.Off;
                        break;
                    case "1":
                    case "e":
                        Verbose = TraceLevel.Error;
                        break;
                    case "2":
                    case "w":
                        Verbose = TraceLevel.Warning;
                        break;
                    case "3":
                    case "i":
                        Verbose = TraceLevel.Info;
                        break;
                    case "4":
                    case "d":
                        Verbose = TraceLevel.Verbose;
                        break;
                }
            }
        }

        /// <summary>
        /// Schreibt eine Logeintrag in das Eventlog.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="msg">The MSG.</param>
        /// <param name="type">The type.</param>
        private static void EventLogWriteEntry(string source, string msg, EventLogEntryType type)
        {
            try
            {
                EventLog.WriteEntry(source, msg, type);
            }
            catch
            {
            }
        }

        #endregion

        #region Datenelemente

        private static DefaultVerboseDriver mDriver;

        private static TraceLevel mTraceLevel;
        private static TraceLevel mMsgLevel;

        #endregion
    }
}
