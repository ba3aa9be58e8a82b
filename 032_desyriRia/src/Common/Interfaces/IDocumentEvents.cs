using System;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Useful to manage events between several instances.
	/// </summary>
	public interface IDocumentEvents
	{
		/// <summary>
		/// Gets or sets the owner of the instance of IDocumentEvents.
		/// </summary>
		/// <value>The owner.</value>
		IDocumentEvents Owner { get; set; }

		/// <summary>
		/// For forward events.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		void OnAnnotationEvent(object sender, EventArgs e);

		/// <summary>
		/// For forward events.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		void OnInvalidated(object sender, EventArgs e);

		/// <summary>
		/// For forward events.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		void OnBaseImageChanged(object sender, EventArgs e);		
	}
}
