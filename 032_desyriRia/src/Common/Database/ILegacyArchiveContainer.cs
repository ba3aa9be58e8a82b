/*
 * Declares a disposable container that resolves items keyed by image ID, sub ID, DataTypeConstants
 * type and extension into folders, paths, thumbnails and BulkData. IMetaInformation carries the
 * DICOM data set that CheckItem receives alongside those keys.
 */
using System;
using System.Drawing;

namespace de.syriRia.Common.Database
{
	public interface ILegacyArchiveContainer : IDisposable
	{
		BulkData CheckItem (int imageID, int imageSubId, DataTypeConstants type, string ext, IMetaInformation metaInfo);
		string ItemFolder (int imageID);
		string ItemPath (int imageID, int imageSubId, DataTypeConstants type, string ext);
		string LookupItem (int imageID, int imageSubId, DataTypeConstants type, string ext);
		string CreateThumbnail (int imageID, int imageSubId, DataTypeConstants type, string ext, Size tumbnailSize);
		/// <summary>
		/// SelectMetaData and SelectPixelData both take an existing BulkData plus the same ID, sub
		/// ID and extension keys, and return a BulkData.
		/// </summary>
		BulkData SelectMetaData (BulkData data, int imageID, int imageSubId, string ext);
		BulkData SelectPixelData (BulkData data, int imageID, int imageSubId, string ext);
	}

	public interface IMetaInformation
	{
		bool DataSetIsInput { get; }
		de.syriRia.Common.Interfaces.IDicomDataSet DataSet { get; set; }
	}
}
