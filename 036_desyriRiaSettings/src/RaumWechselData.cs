/*
 * Immutable pair of a string BelegteTermineId and an int RaumId, both set only by the constructor.
 */
namespace de.syriRia.Settings
{
    public class RaumWechselData
    {
        public RaumWechselData(string belegteTermineId, int raumId)
        {
            BelegteTermineId = belegteTermineId;
            RaumId = raumId;
        }



        public string BelegteTermineId { get; private set; }



        public int RaumId { get; private set; }
    }
}
