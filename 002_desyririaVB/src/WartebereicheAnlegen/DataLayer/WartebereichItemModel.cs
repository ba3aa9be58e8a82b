/*
 * Holds only an integer waiting-area id, set once.
 */
namespace de.syriria.VB.WartebereicheAnlegen.DataLayer {
    public class WartebereichItemModel {
        public int Id { get; private set; }
        public WartebereichItemModel(int id) {
            Id = id;
        }
    }
}
