/*
 * Read-only DICOM general study attributes: nullable combined and split date and time, instance
 * UID, description, referring physician, accession number and study ID.
 */
using System;

namespace de.syriRia.Common
{
    public interface IGeneralStudyDataProvider : IDataProvider
    {
        Nullable<DateTime> StudyDateTime { get; }
        Nullable<DateTime> StudyDate { get; }
        Nullable<TimeSpan> StudyTime { get; }
        String StudyInstanceUID { get; }
        String StudyDescription { get; }
        String ReferringPhysiciansName { get; }
        String AccessionNumber { get; }
        String StudyID { get; }
    }
}
