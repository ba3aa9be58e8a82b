/*
 * Request to move one appointment, holding the ID mapping plus the new date and start and end
 * times. All values are set once in the constructor because the setters are private.
 */
namespace de.syriRia.Settings.Terminland
{
    public class OnlineTerminVerlegenContainer
    {
        public OnlineTerminVerlegenContainer(TLTerminIDMapping tl_mo_id, int datum, short zeitVon, short zeitBis)
        {
            this.TL_MO_ID = tl_mo_id;
            this.Datum = datum;
            this.ZeitVon = zeitVon;
            this.ZeitBis = zeitBis;
        }

        public TLTerminIDMapping TL_MO_ID { get; private set; }

        public int Datum { get; private set; }

        public short ZeitVon { get; private set; }

        public short ZeitBis { get; private set; }
    }

}
