using System;
using System.Windows.Forms;

namespace de.syriRia.Common
{
	/// <summary>
	/// Enumeration aller möglichen Anzeigeoptionen für den TaskHost
	/// </summary>
	public enum TaskHostingOption
	{
		/// <summary>
		/// Taskhost bleibt offen
		/// </summary>
		CloseNever       = 0x0000, 
		/// <summary>
		/// Taskhost wird geschlossen, wenn der Auftrag abgebrochen wird
		/// </summary>
		CloseOnCancel    = 0x0001, 
		/// <summary>
		/// Taskhost wird geschlossen, wenn der Auftrag mit einem Fehler beendet wird
		/// </summary>
		CloseOnAbort     = 0x0002, 
		/// <summary>
		/// Taskhost wird geschlossen, wenn der Auftrag erfolgreich beendet wurde
		/// </summary>
		CloseOnFinished  = 0x0004,
		/// <summary>
		/// Taskhost wird wird in jedem Falle geschlossen, wenn der Auftrag erledigt ist
		/// </summary>
		CloseAllways     = 0x0007,
		/// <summary>
		/// Taskhost wird bei einer Fehlermeldung angezeigt
		/// </summary>
		ShowError        = 0x0008,
		/// <summary>
		/// Taskhost wird angezeigt
		/// <seealso cref="TaskController.Start()" />
		/// </summary>
		StartManual      = 0x0010,
		/// <summary>
		/// Taskhost bietet den Abbruch an
		/// </summary>
		ShowAbort        = 0x0020,
		/// <summary>
		/// Taskhost wird als Dialog angezeigt
		/// </summary>
		ShowDialog       = 0x0040,
		None             = 0x0000,
	}

	/// <summary>
	/// Auflistung der möglichen Optionen für einen Auftrag (Task)
	/// </summary>
	[Flags]
	public enum TaskOption
	{
		/// <summary>
		/// Default and Dialog share 0, so a task with neither flag set is a synchronous dialog task
		/// that cannot be cancelled.
		/// </summary>
		Default      = 0x00,
		Dialog       = 0x00, 
		/// <summary>
		/// Flags combine: CanCancel | IsAsync gives 0x03.
		/// </summary>
		CanCancel    = 0x01, 
		IsAsync      = 0x02,
	}

	/// <summary>
	/// Enumeration aller Ereignisse, welche ein Auftrag auslösen kann
	/// </summary>
	public enum TaskIssue
	{
		/// <summary>
		/// Progress and ProgressInit come last; ProgressInit carries the maximum that later
		/// Progress values count up to.
		/// </summary>
		Started      = 0x00, 
		Finished     = 0x01, 
		Canceled     = 0x02, 
		Progress     = 0x03,
		ProgressInit = 0x04
	}

	/// <summary>
	/// Schnittstelle TASK
	/// </summary>
	public interface ITask
	{
		/// <summary>
		/// Ereignis, welches ausgelöst wird, wenn das Auftrag etwas meldet
		/// </summary>
		event EventHandler<TaskIssueEventArgs>		Issue;
		/// <summary>
		/// Ereignis, welches ausgelöst wird, wenn ein Fehler bei der Ausfürhung aufgetreten ist
		/// </summary>
		event EventHandler<ProcessAbortEventArgs>	Aborted;
		/// <summary>
		/// Ereignis, welches ausgelöst wird, wenn sich der Abbruch-Status ändert
		/// </summary>
		event EventHandler<FlagChangedEventArgs>	CancelStateChanged;

		/// <summary>
		/// Getter/Setter für die möglichen Optionen eines <see cref="TaskOption" />
		/// </summary>
		TaskOption Options { set; get; }

		/// <summary>
		/// Starten des Auftrages
		/// </summary>
		void Start();

		/// <summary>
		/// Abbruch des Auftrages
		/// </summary>
		void Cancel();
	}
}
