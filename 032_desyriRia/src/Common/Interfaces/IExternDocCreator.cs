using System;
using System.Collections.Generic;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Interface to call external DOC creaors by the <see cref="DocumentReplaceManager"/>.
	/// The implementors are connected via the <see cref="ServiceProvider"/>.
	/// </summary>
	public interface IExternDocCreator
	{
		#region Events

		/// <summary>
		/// Raised with a string once a document has been saved.
		/// </summary>
		event EventHandler<EventArgs<string>> DocumentSaved;
		
		#endregion Events

		#region Methods

		/// <summary>
		/// Creates the document.
		/// </summary>
		/// <param name="templateFile">The template file.</param>
		void CreateDocument(string templateFile);

		/// <summary>
		/// Starts the replace.
		/// </summary>
		/// <param name="texts">The texts.</param>
		/// <param name="images">The images.</param>
		/// <param name="imageTag">The image tag.</param>
		void StartReplace(List<ReplaceTextItem> texts, List<ReplaceImageItem> images, string imageTag);

		/// <summary>
		/// Gets the open documents.
		/// </summary>
		/// <returns></returns>
		Dictionary<string, string> GetOpenDocuments();
		
		#endregion Methods

		#region Properties

		/// <summary>
		/// Gets or sets the active document.
		/// </summary>
		/// <value>The active document.</value>
		string ActiveDocument { get; set; }

		#endregion
	}
}
