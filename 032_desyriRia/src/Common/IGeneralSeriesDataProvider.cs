/*
 * Read-only DICOM general series attributes: nullable combined and split date and time, instance
 * UID, modality, description and number. It also gives body part examined and a list of performing
 * physicians' names.
 */
using System;
using System.Collections.Generic;

namespace de.syriRia.Common
{
    public interface IGeneralSeriesDataProvider : IDataProvider
    {
        Nullable<DateTime> SeriesDateTime { get; }
        Nullable<DateTime> SeriesDate { get; }
        Nullable<TimeSpan> SeriesTime { get; }
        String SeriesInstanceUID { get; }
        String Modality { get; }
        String SeriesDescription { get; }
        Nullable<Int32> SeriesNumber { get; }
        String BodyPartExamined {get;}
        List<String> PerformingPhysiciansName { get; }
    }
}
