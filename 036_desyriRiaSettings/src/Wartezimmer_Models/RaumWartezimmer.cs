/*
 * Links a room to a waiting room by their IDs, with a description. All values are set by the
 * constructor and read-only afterwards.
 */
namespace de.syriRia.Settings.Wartezimmer_Models
{
	public class RaumWartezimmer
	{
		public int id { get; private set; }
		public int raumId { get; private set; }
		public int wartezimmerId { get; private set; }
		public string beschreibung { get; private set; }

		public RaumWartezimmer(int id, int raumId, int wartezimmerId, string beschreibung)
		{
			this.id = id;
			this.raumId = raumId;
			this.wartezimmerId = wartezimmerId;
			this.beschreibung = beschreibung;
		}
	}
}
