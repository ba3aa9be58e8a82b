/*
 * Declares a patient record with an integer ID that extends the patient data contract and can be
 * updated from another patient provider.
 */
namespace de.syriRia.Common.Interfaces
{
    using de.syriRia.Common;

    /// <summary>
    /// Summary description for IPatientInfo.
    /// </summary>
    public interface IPatientInfo
        : IPatientDataProvider
    {
        int ID { get; }
        void UpdateWith(IPatientDataProvider patient);

        string ToCaptionWithDate();

    }
}
