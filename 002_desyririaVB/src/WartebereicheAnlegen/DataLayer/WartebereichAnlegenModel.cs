/*
 * Empty model object that is handed to the create/edit view model.
 */
namespace de.syriria.VB.WartebereicheAnlegen.DataLayer {
    public class WartebereichAnlegenModel {
    }
}
