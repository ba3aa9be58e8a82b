using System;

namespace de.syriRia.Common.Database
{
	/// <summary>
	/// Allgemeine Mechanismus zur Behandlung von Daten, welche im Modell (Datenbank, Cache) gepsichert werden müssen.
	/// </summary>
	public interface ISaveDocumentActionProvider
	{
		/// <summary>
		/// Identifies this provider; other providers list this value in DependsOn.
		/// </summary>
		Guid Key
		{
			get;
		}
		/// <summary>
		/// Keys of the providers this one depends on, which lets the save steps be ordered by
		/// dependency.
		/// </summary>
		Guid[] DependsOn
		{
			get;
		}
		/// <summary>
		/// wird vor dem sichern ausgelöst
		/// </summary>
		/// <param name="states">The states.</param>
		void BeforeSave(ISaveDocumentState states);
		/// <summary>
		/// wird nach dem sichern ausgelöst
		/// </summary>
		/// <param name="states">The states.</param>
		void AfterSave(ISaveDocumentState states);
	}
}
