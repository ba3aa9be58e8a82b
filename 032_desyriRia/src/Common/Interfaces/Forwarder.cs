using System.IO;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Forwards a number of bytes from an input stream to an output stream.
	/// </summary>
	public delegate void Forwarder(Stream inStream, Stream outStream, int length);
}
