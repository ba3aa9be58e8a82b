/*
 * Supplies DICOM file meta information: version bytes, the media storage SOP class and instance
 * UIDs, and the transfer syntax and implementation class UIDs.
 */
using System;

namespace de.syriRia.Common
{
    public interface IFileMetaInformationDataProvider : IDataProvider
    {
        Byte[] FileMetaInformationVersion { get; }
        String MediaStorageSOPClassUID { get; }
        String MediaStorageSOPInstanceUID { get; }
        String TransferSyntaxUID { get; }
        String ImplementationClassUID { get; }
    }
}
