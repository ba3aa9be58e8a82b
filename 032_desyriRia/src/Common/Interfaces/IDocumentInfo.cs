using System;
using System.Collections.Generic;

using de.syriRia.Common.Drawing;
using de.syriRia.Common.IO;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Information for an image that is used but the image control to display the rendered image.
	/// </summary>
	public interface IDocumentInfo : IDisposable
	{
		/// <summary>
		/// Documents that share this information.
		/// </summary>
		IList<IDocument> Owners
		{
			get;
		}

		IMdDocument MdDocument
		{
			get;
		}

		/// <summary>
		/// DICOM identity of the instance, next to the internal ids below.
		/// </summary>
		string SOPInstanceUID { get; }

		int InstanceNumber { get; }

		/// <summary>
		/// Internal ids of the image, its series and the procedure the series belongs to.
		/// </summary>
		int InterneId { get; set; }

		int InterneSerieId { get; set; }

		int InterneSerieVorgangId { get; set; } 
		
		/// <summary>
		/// Returns a copy that also carries the image settings.
		/// </summary>
		object Clone_CopyImageSettings();
	}
}
