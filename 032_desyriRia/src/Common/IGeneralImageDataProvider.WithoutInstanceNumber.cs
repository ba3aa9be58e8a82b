/*
 * Read-only DICOM general image attributes. Acquisition and content times each come as a combined
 * nullable DateTime plus separate nullable date and TimeSpan parts. ImageType is a string array.
 */
using System;

namespace de.syriRia.Common
{
    public interface IGeneralImageDataProvider : IDataProvider
    {
        Nullable<DateTime> AcquisitionDateTime { get; }
        Nullable<DateTime> AcquisitionDate { get; }
        Nullable<TimeSpan> AcquisitionTime { get; }
        Nullable<DateTime> ContentDateTime { get; }
        Nullable<DateTime> ContentDate { get; }
        Nullable<TimeSpan> ContentTime { get; }
        String ImageComments { get; }
        Nullable<Int32> AcquisitionNumber { get; }
        String[] ImageType { get; }
    }
}
