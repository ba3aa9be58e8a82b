/*
 * Two values; OK is 0, so a default or unset field reads as OK.
 */
namespace de.syriRia.Settings.TerMed
{
    public enum TerMedStatusFürClients
    {
        OK, ERROR
    }
}
