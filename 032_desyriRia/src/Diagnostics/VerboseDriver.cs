/*
 * Declares the abstract contract for the backend that verbose logging writes through. A caller
 * first gets a VerboseCategory from GetCategory. It then passes that category to log registration,
 * indentation and line writing, and a default log can be set for all categories. No behaviour
 * lives here; every member is abstract and decided by the implementing driver.
 */
using System;
using System.Collections;
using System.Diagnostics;

using de.syriRia.Common;

namespace de.syriRia.Diagnostics
{
	/// <summary>
	/// Schnittstelle des Verbosers zu seiner Ausgabe: Kategorien, registrierte Logs, Einrückung und
	/// das Schreiben der Zeilen.
	/// </summary>
	public abstract class VerboseDriver
	{
		/// <summary>
		/// The returned category is the handle every later call in this class takes, so it is
		/// resolved before registering, indenting or writing.
		/// </summary>
		public abstract VerboseCategory GetCategory(string category, Session session);

		public abstract IDictionary VerboseLogs { get; }

		public abstract void SetDefaultVerboseLog(VerboseLog log);
		public abstract void SetDefaultVerboseLog(VerboseLog log, bool ifUndefined);

		public abstract void RegisterVerboseLog(VerboseCategory category, VerboseLog log);
		/// <summary>
		/// The ifUndefined overloads differ only by that flag; how it is honoured is left to the
		/// implementation.
		/// </summary>
		public abstract void RegisterVerboseLog(VerboseCategory category, VerboseLog log, bool ifUndefined);
		public abstract void UnregisterVerboseLog(VerboseCategory category);

		public abstract void IncIndentLevel(VerboseCategory category);
		public abstract void DecIndentLevel(VerboseCategory category);
		public abstract void SetIndentSize(VerboseCategory category, int value);

		public abstract void WriteLine(VerboseCategory category, string header, string msg, EventLogEntryType logEntryType);
		public abstract void WriteLine(VerboseCategory category, string msg, EventLogEntryType logEntryType);

		public abstract TraceLevel Verbose { get; }
	}
}
