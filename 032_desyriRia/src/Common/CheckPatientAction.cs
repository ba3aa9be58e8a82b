/*
 * Possible results of a patient check: conflict, update, insert, none, keep.
 */
namespace de.syriRia.Common
{
    public enum CheckPatientAction
    {
        Conflict, UpdatePatient, InsertPatient, None, KeepPatient
    }
}
