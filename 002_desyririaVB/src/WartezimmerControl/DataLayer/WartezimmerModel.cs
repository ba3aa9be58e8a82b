/*
 * Immutable id and name pair for one waiting room, set once in the constructor.
 */
using de.syriria.VB.WartezimmerClasses;

namespace de.syriria.VB.WartezimmerControl.DataLayer
{
    public class WartezimmerModel
    {
        public int WartezimmerId { get; private set; }
        public string WartezimmerName { get; private set; }

        public WartezimmerModel(int id, string name)
        {
            WartezimmerId = id;
            WartezimmerName = name;
        }
    }
}
