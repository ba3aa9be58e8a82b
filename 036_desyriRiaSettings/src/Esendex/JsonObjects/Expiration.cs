/*
 * Holds a quantity and an expiry value as a plain mutable pair, with ExpiresAt kept as an unparsed
 * string.
 */
namespace de.syriRia.Settings.Esendex.JsonObjects
{
    public class Expiration
    {
        private int mQuantity;
        private string mExpiresAt;

        public int Quantity { get { return mQuantity; } set { mQuantity = value; } }
        public string ExpiresAt { get { return mExpiresAt; } set { mExpiresAt = value; } }
    }
}
