namespace de.syriRia.Diagnostics
{
	using System.Collections.Generic;
    using System.Diagnostics;
    using System;

    /// <summary>
    /// Base of the work items queued by the driver and run on the verbose thread against the
    /// dictionary of active logs. Names are captured at construction, so a later change of the
    /// category's Session does not affect a queued item.
    /// </summary>
    public abstract class VerboseTaskItem
    {
        public   readonly string    Category;
        public   readonly string    DefaultCategory;

        public abstract void Perform(Dictionary<string, VerboseLog> logs);

        public VerboseTaskItem(VerboseCategory category)
        {
            Category        = category.Name;
            // The fallback key is computed with the same type and session, so a write to an
            // unknown derived category lands in that session's "__DEFAULT__" log.
            DefaultCategory = new VerboseCategory(category.Type, "__DEFAULT__", category.Session).Name;
        }
    }

	public class VerboseWriteLine : VerboseTaskItem
	{
		public readonly string Message;
		public readonly string Header;

		public readonly EventLogEntryType LogEntryType;

		/// <summary>
		/// Constructor only to be called from VerboseDriver.
		/// </summary>
		/// <param name="category"></param>
		/// <param name="message"></param>
		public VerboseWriteLine(VerboseCategory category, string message, EventLogEntryType logEntryType)
			:
            base(category)
		{
			// The header is built when the item is created, not when it is written, so the time
			// stamp and thread id belong to the caller rather than the verbose thread. The entry
			// type is shortened to its first letter, e.g. "E" for Error.
			Header = String.Format("[{0:D2}] {1}.{2} {3}#{4:D3} - {5}: ",
                System.Threading.Thread.CurrentThread.ManagedThreadId,
				DateTime.Now.Day,
				DateTime.Now.Month,
				DateTime.Now.ToLongTimeString(),
				DateTime.Now.Millisecond,
				logEntryType.ToString().Substring(0, 1).ToUpper()
			);

			this.Message = message;
			this.LogEntryType = logEntryType;
		}

		/// <summary>
		/// Constructor only to be called from VerboseDriver.
		/// </summary>
		/// <param name="category"></param>
		/// <param name="message"></param>
		public VerboseWriteLine(VerboseCategory category, string header, string message, EventLogEntryType logEntryType)
			:
            base(category)
		{
			this.Header = header;
			this.Message = message;
			this.LogEntryType = logEntryType;
		}

        /// <summary>
        /// Perform actual writing action.
        /// </summary>
        /// <param name="logs">dictionary of active verbose logs</param>
		public override void Perform(Dictionary<string, VerboseLog> logs)
		{
            string category = Category;

			// An empty category, or one registered neither under its name nor its base name, is
			// redirected to the default category of the same session.
			if (string.IsNullOrEmpty(category) || (!logs.ContainsKey(category) && !logs.ContainsKey(category.Split(new char[] { ':' })[0])))
			{
				category = DefaultCategory;
			}

            // On the very first write with no logs at all, a default file log is created on the
            // spot so the message is not lost.
            if (logs.Count == 0 && category == DefaultCategory)
            {
                VerboseTaskItem task = new VerboseRegister(new VerboseCategory(VerboseCategoryType.Default, category), new FileVerboseLog(), false);
                task.Perform(logs);
            }

            VerboseLog log = null;

            try
            {
		        // Either read the existing
		        if (!logs.TryGetValue(category, out log))
                {
                    // A derived name like "Cat:PC7\app.exe" falls back to the log registered under
                    // "Cat".
                    logs.TryGetValue(category.Split(new char[] { ':' })[0], out log);
                }
            }
            catch
            {
            }

            // If no log is found, a default file log is registered for the category, but the
            // current message is dropped; only later writes reach the file.
            if (log == null)
            {
                // Or register a new default log
                VerboseTaskItem task = new VerboseRegister(new VerboseCategory(VerboseCategoryType.Default, category), new FileVerboseLog(), false);
                task.Perform(logs);

                return;
            }

			string str = null;

            // A negative indent level turns each line into an 80-character ruler instead of the
            // message.
            if (log.IndentLevel < 0)
            {
                // A ruler wanted
                str = Header + "".PadLeft(80, '-');
            }
            else
            {
                // Produce an indent line if wanted
                str = Header + "".PadLeft(log.IndentSize * log.IndentLevel, ' ') + Message;
            }

			log.WriteLine(str);
		}
	}

    public class VerboseRegister : VerboseTaskItem
    {
        public readonly VerboseLog  Log;
        public readonly bool        IfUndefined;

        public VerboseRegister(VerboseCategory category, VerboseLog log, bool ifUndefined)
            :
            base(category)
        {
            this.IfUndefined = ifUndefined;
            this.Log = log;
        }

        /// <summary>
        /// Perform actual registration action.
        /// </summary>
        /// <param name="logs">dictionary of active verbose logs</param>
        public override void Perform(Dictionary<string, VerboseLog> logs)
        {
            // An existing entry is replaced, and the old log disposed, unless IfUndefined is set;
            // in that case the first registration stays.
            if (!logs.ContainsKey(Category))
            {
                logs.Add(Category, Log);
            }
            else if (!this.IfUndefined)
            {
                VerboseLog o = logs[Category];

                if (o != null)
                {
                    o.Dispose();
                }

                logs[Category] = Log;
            }
        }
    }

    public class VerboseUnregister : VerboseTaskItem
    {
        public VerboseUnregister(VerboseCategory category)
            :
            base(category)
        {
        }

        /// <summary>
        /// Perform actual unregistration action.
        /// </summary>
        /// <param name="logs">dictionary of active verbose logs</param>
        public override void Perform(Dictionary<string, VerboseLog> logs)
        {
            if (logs.ContainsKey(Category))
            {
                VerboseLog log = logs[Category];

                // The entry is removed before disposing the log, so an exception from Dispose
                // cannot leave a dead log in the dictionary.
                logs.Remove(Category);

                if (log != null)
                {
                    log.Dispose();
                }
            }
        }
    }

    public class VerboseIncIndent : VerboseTaskItem
    {
        public VerboseIncIndent(VerboseCategory category)
            :
            base(category)
        {
        }

        /// <summary>
        /// Perform actual indent increment.
        /// </summary>
        /// <param name="logs">dictionary of active verbose logs</param>
        public override void Perform(Dictionary<string, VerboseLog> logs)
        {
            if (logs.ContainsKey(Category))
            {
                // Indent changes on unknown categories are ignored. The level is not clamped, so a
                // decrement below zero turns that log into ruler output.
                logs[Category].IndentLevel += 1;
            }
        }
    }

    public class VerboseDecIndent : VerboseTaskItem
    {
        public VerboseDecIndent(VerboseCategory category)
            :
            base(category)
        {
        }

        /// <summary>
        /// Perform actual indent decrement.
        /// </summary>
        /// <param name="logs">dictionary of active verbose logs</param>
        public override void Perform(Dictionary<string, VerboseLog> logs)
        {
            if (logs.ContainsKey(Category))
            {
                logs[Category].IndentLevel -= 1;
            }
        }
    }

    public class VerboseSetIndent : VerboseTaskItem
    {
        public readonly int Indent;

        public VerboseSetIndent(VerboseCategory category, int indent)
            :
            base(category)
        {
            this.Indent = indent;
        }

        /// <summary>
        /// Perform actual indent setting.
        /// </summary>
        /// <param name="logs">dictionary of active verbose logs</param>
        public override void Perform(Dictionary<string, VerboseLog> logs)
        {
            if (logs.ContainsKey(Category))
            {
                logs[Category].IndentLevel = this.Indent;
            }
        }
    }
}
