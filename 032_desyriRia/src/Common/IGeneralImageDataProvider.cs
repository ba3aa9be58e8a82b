namespace de.syriRia.Common
{
    /// <summary>
    /// Das Interface kann implementiert werden, um Eigenschaften des Standard-Images zu implementieren(DicomPicture, BitmapSourceEx,...)
    /// </summary>
    public interface IGeneralImageDataProvider : IDataProvider
    {
        /// <summary>
        /// All members are nullable or reference types, so a provider can report that a value is
        /// absent.
        /// </summary>
        int? InstanceNumber{get;}

        System.DateTime? AcquisitionDateTime{get;}
        System.DateTime? AcquisitionDate{get;}
        System.TimeSpan? AcquisitionTime{get;}

        /// <summary>
        /// Date and time are offered both combined and as separate parts, for sources that store
        /// them apart.
        /// </summary>
        System.DateTime? ContentDateTime{get;}
        System.DateTime? ContentDate{get;}
        System.TimeSpan? ContentTime{get;}

        string ImageComments { get; }
        int? AcquisitionNumber { get; }
        string[] ImageType { get; }
    }
}
