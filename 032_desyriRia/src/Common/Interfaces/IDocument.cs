using System;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Document with informations and actions.
	/// </summary>
	public interface IDocument : IDisposable
	{
		#region Properties

		/// <summary>
		/// Information and presentation settings for the document.
		/// </summary>
		IDocumentInfo DocumentInfo { get; }

		IDocumentPresentationSettings DocumentPresentationSettings { get; }

		#endregion

		/// <summary>
		/// Reset, Refresh and Unload differ: Unload frees only the pixel matrix.
		/// </summary>
		void Reset();

		bool IsEmpty { get; }

		void Refresh();

		/// <summary>
		/// Unloads the picture matrix.
		/// </summary>
		void Unload();
	}
}
