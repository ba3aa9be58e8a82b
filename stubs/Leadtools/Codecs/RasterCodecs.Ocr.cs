// Stands in for the toolkit codecs' load from a URI (Leadtools.Codecs.RasterCodecs), used by the OCR plug-in (007):
// the resource is read whole (file: or any scheme WebClient serves) and loaded like a stream.
using System;
using System.IO;
using System.Net;

namespace Leadtools.Codecs
{
	public partial class RasterCodecs
	{
		public RasterImage Load(Uri uri, int bitsPerPixel, CodecsLoadByteOrder order, int firstPage, int lastPage)
		{
			if (uri == null) throw new ArgumentNullException("uri");
			using (var client = new WebClient())
			using (var stream = new MemoryStream(client.DownloadData(uri)))
				return Load(stream, bitsPerPixel, order, firstPage, lastPage);
		}
	}
}
