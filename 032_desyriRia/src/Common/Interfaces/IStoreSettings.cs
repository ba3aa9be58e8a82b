namespace de.syriRia.Common.Interfaces
{
    using System.Collections.Generic;
    using System.Drawing;

    using de.syriRia.Common;

    /// <summary>
    /// IStoreSettings ist das Summary für StoreSettings.
    /// </summary>
    public interface IStoreSettings
    {
        /// <summary>
        /// PatientenVergleichsliste zu speichernder Bilder.
        /// </summary>
        List<IComparePatientSetting> PatientComparisons { get; set; }

        /// <summary>
        /// Patienten ID-Interpretierungsmodus.
        /// </summary>
        PatientIDInterpretationConstant PatientIDMode { get; set; }

        /// <summary>
        /// Summary für Size.
        /// A float x corresponding to the width component of the Size structure. Default is 0.
        /// A float y corresponding to the height component of the Size structure. Default is 0.
        /// </summary>
        Size ThumbnailSize { get ;set; }
            
        /// <summary>
        /// When false, no thumbnail is created and ThumbnailSize is not used.
        /// </summary>
        bool CreateThumbnail { get;set;}
            
    }

    /// <summary>
    /// Konstanten für PatientIDInterpretationConstant.
    /// </summary>
    public enum PatientIDInterpretationConstant 
    {
        InternID,
        ExternID,
    }


}
