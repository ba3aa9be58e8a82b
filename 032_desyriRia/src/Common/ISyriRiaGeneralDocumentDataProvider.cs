/*
 * Describes a general document: original file name, extension, icon bytes, MIME content type,
 * title, content both as bytes and as a file path, plus CallingAE and CalledAE with their identity
 * bytes.
 */
using System.Net.Mime;


namespace de.syriRia.Common
{
	public interface ISyriRiaGeneralDocumentDataProvider : IDataProvider
	{
		string OriginalFileName { get; }
		string FileExtension { get; }
		byte[] IconData { get; }
		ContentType ContentType { get; }
		string DocumentTitle { get; }
		byte[] DocumentData { get; }
		string DocumentFile { get; }
		string CallingAE { get; }
		string CalledAE { get; }
		byte[] CallingIdentity { get; }
		byte[] CalledIdentity { get; }
	}
}
