using System;
using System.Threading;

namespace de.syriRia.Common.ExceptionHandling
{
	/// <summary>
	/// Eine Ausnahme mit dem Thread, in dem sie gemeldet wurde, zur Anzeige in frmExceptionInfo
	/// </summary>
	public class ExceptionInfo
	{
		public readonly Exception Exception;
		public readonly string ThreadName;
		public readonly DateTime Time = DateTime.Now;

		public ExceptionInfo(Exception exception, Thread thread)
		{
			Exception = exception;
			ThreadName = thread != null ? (thread.Name ?? thread.ManagedThreadId.ToString()) : "";
		}

		/// <summary>
		/// Meldung, erweitert um Typ, Thread und Aufrufliste aller inneren Ausnahmen
		/// </summary>
		public string GetText(bool extended)
		{
			if (!extended)
			{
				return Exception.Message;
			}

			System.Text.StringBuilder text = new System.Text.StringBuilder();
			text.AppendFormat("{0:G}  Thread: {1}", Time, ThreadName).AppendLine();
			for (Exception e = Exception; e != null; e = e.InnerException)
			{
				text.AppendLine().AppendFormat("{0}: {1}", e.GetType().FullName, e.Message).AppendLine();
				text.AppendLine(e.StackTrace);
			}
			return text.ToString();
		}
	}
}
