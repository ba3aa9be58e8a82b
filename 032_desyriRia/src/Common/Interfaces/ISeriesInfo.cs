namespace de.syriRia.Common.Interfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// IDataManagmentSeriesInfo ist das Interface für SeriesInfo. Es wird zur Implementierung aller 3D-Plugines benutzt.
    /// </summary>
    public interface ISeriesInfo : ISeriesDataProvider, IEnumerable<IImageInfo>
    {
        /// <summary>
        /// Setting the short finding text also sets WasBefundet to true.
        /// </summary>
        void SetKurzBefundText(string text);
        void ClearKurzBefundText();

        int SeriesVorgangID { get; }
        int SeriesID { get; }
        int KKID { get; }
        /// <summary>
        /// Set by the user. WasBefundet keeps the earlier state so that BefundHasChanged can
        /// compare against it.
        /// </summary>
        bool IsBefundet { get;set;}
        /// <summary>
        /// returns true if benachrichtigung is not null and is befundet, is changed to true by SetKurzBefundText..
        /// </summary>
        bool WasBefundet {get;}
        /// <summary>
        /// a comparison with WasBefudent..
        /// </summary>
        bool BefundHasChanged { get; }
        IDocumentPresentationSettings HangingProtocollSetting{ get;set;}

        SeriesSubamountSettings SubamountSettings { get;set;}
        SeriesSettings SeriesSettings { get;}
        /// <summary>
        /// Returns a list, despite the method name.
        /// </summary>
        List<IImageInfo> ToArray();
        IImageInfo GetImageInfoAt(int index);
        int ImageInfoCount { get ;}
        /// <summary>
        /// Returns whether the image was added.
        /// </summary>
        bool Add(IImageInfo image);
    }
}
