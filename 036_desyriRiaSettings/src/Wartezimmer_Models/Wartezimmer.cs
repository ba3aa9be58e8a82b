/*
 * Waiting room with ID, name and description, fixed at construction and exposed through the
 * IWartezimmer interface.
 */
using de.syriRia.Settings.ModelClasses;

namespace de.syriRia.Settings.Wartezimmer_Models
{
	public class Wartezimmer : IWartezimmer
	{
		public int id { get; private set; }
		public string name { get; private set; }
		public string description { get; private set; }

		public Wartezimmer(int id, string name, string description)
		{
			this.id = id;
			this.name = name;
			this.description = description;
		}

	}
}
