using System;
using System.Runtime.Serialization;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Stellt zur Persistierung in MFR eine gemeinsame Schnittstelle für die Zeigergrößen bereit.
	/// </summary>
	public interface IImageSettings : IDocumentSettings, ISerializable, ICloneable, IDisposable, IDicomDocumentSettings
	{
		#region Methoden

		/// <summary>
		/// Discards the changes; HasChanges shows whether any are pending.
		/// </summary>
		void UndoChanges ();

		bool HasChanges { get; set; }

		#endregion
	}
}
