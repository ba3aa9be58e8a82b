/*
 * Declares the contract of a document object. It combines the patient, study, series, image,
 * equipment, multi-frame and SOP-common data providers with an underlying DICOM data set, a list
 * of attached property objects and preformatted display strings. It also offers domain operations
 * such as correcting patient data, removing pixel data, exporting, saving and cloning image
 * settings. Because it extends IDisposable, whoever holds an instance must dispose it.
 */
namespace de.syriRia.Common.Interfaces
{
    using System;
    using System.Collections.Generic;

    using de.syriRia.Common;
    using de.syriRia.Common.Interfaces;
    using de.syriRia.Diagnostics;

    /// <summary>
    /// Summary description for IMdDocument.
    /// </summary>
    public interface IMdDocument
        : IDisposable, IPatientDataProvider, IDataProvider, IGeneralStudyDataProvider, IGeneralSeriesDataProvider,
          IGeneralImageDataProvider, ISyriRiaGeneralDocumentDataProvider, ISOPCommonDataProvider,
          IMultiFrameDataProvider, IGeneralEquipmentDataProvider
    {
        bool IsFromDicomSource { get; }

        IDicomDataSet DataSet { get; }

        List<IDocumentProperties> DocumentProperties { get; }

        /// <summary>
        /// Property objects are addressed by their Type: this lookup and RemoveDocumentProperties
        /// both take a Type, while AddDocumentProperties takes the instance itself.
        /// </summary>
        IDocumentProperties GetDocumentProperties(Type t);

        void AddDocumentProperties(IDocumentProperties prop);

        void RemoveDocumentProperties(Type t);

        /// <summary>
        /// Returns the property data as bytes; SetDocumentProperties takes such bytes back, and its
        /// doDeserialize flag chooses whether they are deserialized.
        /// </summary>
        byte[] GetSerializedDocumentPropertiesIfChanged();

        void SetDocumentProperties(byte[] data, bool doDeserialize);

        #region general properties

        /// <summary>
        /// The Cmp-prefixed date and time strings sit beside the Long and Short display variants of
        /// the same values.
        /// </summary>
        string CmpImageDate { get; }
        string CmpImageTime { get; }
        string CmpSeriesDate { get; }
        string CmpSeriesTime { get; }
        string CmpStudyDate { get; }
        string CmpStudyTime { get; }
        string ImageDateLong { get; }
        string ImageDateShort { get; }
        string ImageDisplayName { get; }
        string PatientAge { get; }
        string PatientName { get; }
        string PatientGivenName { get; }
        string PatientSurname { get; }
        string PatientNameLong { get; }
        string PatientNameShort { get; }
        string SeriesDateLong { get; }
        string SeriesDateShort { get; }
        string SeriesDisplayName { get; }
        string SeriesDisplayNameShort { get; }
        string SeriesTimeLong { get; }
        string StudyDateLong { get; }
        string StudyDateShort { get; }
        string StudyDisplayName { get; }
        string StudyPreviewHeadline { get; }

        string GetValue(string key);

        string StudyDescription { get; set; }
        string SeriesDescription { get; set; }
        string DocumentFile { get; set; }

        bool HasPixelData { get; }
        bool HasEmbededPixelData { get; }

        /// <summary>
        /// Gives the study, series and document dates as DateTime, next to the string forms above.
        /// </summary>
        DateTime GetStudyDateTime();
        DateTime GetSeriesDateTime();
        DateTime GetDocumentDateTime();

        #endregion

        #region domain methoden

        void CorrectPatientData(IPatientDataProvider provider);
        bool RemovePixelData();
        string Export(string path, bool makeUniquePath);
        void Save(string filename);

        #endregion

        IMdDocument Clone_ImageSettings();
    }
}
