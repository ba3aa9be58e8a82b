/*
 * Holds one room's id, name and description in read-only properties, ready for display in the
 * waiting-area editor.
 */
namespace de.syriria.VB.WartebereicheAnlegen.DataLayer {
    public class RaumItemModel {
        public int Id { get; private set; }
        public string Name { get; private set; }
        public string Beschreibung { get; private set; }

        public RaumItemModel(int id, string name, string beschreibung) {
            Id = id;
            Name = name;
            Beschreibung = beschreibung;
        }
    }
}
