/*
 * Declares a study as an enumerable collection of series infos, with Add, a count, access by index
 * and index lookup. It also exposes identifying strings: instance UID, date, time, description,
 * SOP class UID and headline.
 */
namespace de.syriRia.Common.Interfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// Summary description for IStudyInfo.
    /// </summary>
    public interface IStudyInfo : IEnumerable<ISeriesInfo>
    {
        bool Add(ISeriesInfo item);
        int SerieInfoCount { get; }
        ISeriesInfo GetSerieInfoAt(int index);
        int IndexOfSerieInfo(ISeriesInfo info);

        string InstanceUID { get; }
        string StudyDate { get; }
        string StudyTime { get; }
        string StudyDescription { get; }
        string SOPClassUID { get; }
        string Headline { get; }
    }
}
