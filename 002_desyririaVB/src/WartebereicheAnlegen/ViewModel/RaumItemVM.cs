/*
 * Bindable room entry: Model keeps the id, while Name and Beschreibung are editable copies.
 * Prism's SetProperty raises PropertyChanged only when a value actually changes, and edits never
 * flow back into Model.
 */
using de.syriria.VB.WartebereicheAnlegen.DataLayer;
using Prism.Mvvm;

namespace de.syriria.VB.WartebereicheAnlegen.ViewModel {
    public class RaumItemVM : BindableBase {
        private string mName;
        private string mBeschreibung;
        public RaumItemModel Model { get; private set; }

        public RaumItemVM(RaumItemModel model) {
            Model = model;
        }

        public string Name {
            get { return mName; }
            set {
                SetProperty(ref mName, value);
            }
        }

        public string Beschreibung {
            get { return mBeschreibung; }
            set {
                SetProperty(ref mBeschreibung, value);
            }
        }
    }
}
