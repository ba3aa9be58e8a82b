/*
 * DICOM roles by service and side: Unknown is 0, SCU values run 1 to 5, SCP values 6 to 10.
 */
namespace de.syriRia.Common
{
    public enum DicomProfileType
    {
        Unknown = 0,
        UnknownSCU = 1,
        StorageSCU = 2,
        PrintSCU = 3,
        QueryRetrieveSCU = 4,
        WorklistSCU = 5,
        UnknownSCP = 6,
        StorageSCP = 7,
        PrintSCP = 8,
        QueryRetrieveSCP = 9,
        WorklistSCP = 10,
    }
}
