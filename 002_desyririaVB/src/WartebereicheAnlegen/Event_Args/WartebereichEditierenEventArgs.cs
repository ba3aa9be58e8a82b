/*
 * Event arguments that carry the waiting area to edit (by id), the one to delete (id plus name for
 * the confirmation text), or nothing for creation.
 */
namespace de.syriria.VB.WartebereicheAnlegen.Event_Args {
    public class WartebereichEditierenEventArgs: System.EventArgs {
        public int WartebereichId { get; private set; }

        public WartebereichEditierenEventArgs(int wartebereichId) {
            WartebereichId = wartebereichId;
        }
    }

    public class WartebereichAnlegenEventArgs : System.EventArgs {
    }

    public class WartebereichLöschenEventArgs: System.EventArgs {
        public int Id { get; private set; }
        public string Name { get; private set; }

        public WartebereichLöschenEventArgs(int id, string name) {
            Id = id;
            Name = name;
        }
    }
}
