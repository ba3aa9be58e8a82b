/*
 * Overview window for waiting areas. Init builds the model and view model and must run before the
 * window is activated. Activation calls RefreshView through the control's DataContext, which is
 * null until then. The view model raises create, edit and delete events, which this window handles
 * by opening the definition dialog or asking for confirmation. On a confirmed dialog, the mapped
 * rooms go to the model and the view refreshes. Each handler catches any exception and shows it in
 * a message box.
 */
using de.syriria.VB.WartebereicheAnlegen.DataLayer;
using de.syriria.VB.WartebereicheAnlegen.Event_Args;
using de.syriria.VB.WartebereicheAnlegen.ViewModel;
using de.syriria.VB.WartezimmerClasses;
using de.syriRia.Settings;
using de.syriRia.Settings.ModelClasses;
using de.syriRia.Settings.Wartezimmer_Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace de.syriria.VB.WartebereicheAnlegen.View {
    /// <summary>
    /// Interaction logic for frmWartebereicheÜbersicht.xaml
    /// </summary>
    public partial class frmWartebereicheÜbersicht : Window{
        private WebServiceSettings WebSettings { get; set; }
        private WartebereicheÜbersichtModel Model { get; set; }

        private WartebereicheÜbersichtVM ViewModel {
            get { return (WartebereicheÜbersichtVM)ctlWartebereicheÜbersicht1.DataContext; }
        }

        public frmWartebereicheÜbersicht() {
            InitializeComponent();
            // Refreshes on every activation, including when focus returns from the modal dialog,
            // so the list stays in step with the server.
            Activated += FrmWartebereicheÜbersicht_Activated;        }

        private void FrmWartebereicheÜbersicht_Activated(object sender, EventArgs e) {
            RefreshView();
        }

        public void Init(IKernelWartebereich kernelWb, WebServiceSettings webSettings) {
            WebSettings = webSettings;
            Model = new WartebereicheÜbersichtModel(kernelWb, WebSettings);
            WartebereicheÜbersichtVM VM = new WartebereicheÜbersichtVM(Model);
            VM.WartebereichAnlegen += Vm_WartebereichAnlegen;
            VM.WartebereichEditieren += Vm_WartebereichEditieren;
            VM.WartebereichLöschen += Vm_WartebereichLöschen;
            ctlWartebereicheÜbersicht1.DataContext = VM;
        }

        public void RefreshView() {
            ViewModel.RefreshView();
        }

        /// <summary>
        /// Id 0 marks a new waiting area. The mapped list starts empty, and the unmapped list
        /// offers only rooms not linked to any waiting area.
        /// </summary>
        private void Vm_WartebereichAnlegen(object sender, WartebereichAnlegenEventArgs e) {
            try {
                List<RaumItemVM> räumeMappedOrig = new List<RaumItemVM>();
                List<RaumItemVM> räumeUnmappedOrig = GetAlleNichtZugewiesenenRäume();
                ShowWartebereichDefinierenDialog(0, "", "", räumeMappedOrig, räumeUnmappedOrig);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.ToString(), "Fehler", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        private void Vm_WartebereichEditieren(object sender, WartebereichEditierenEventArgs e) {
            try {
                List<Wartezimmer> zimmer = Model.ReadAllWartezimmer();
                // First throws InvalidOperationException when the id no longer exists, and the
                // catch below reports it.
                Wartezimmer wartebereich = zimmer.Where(z => z.id == e.WartebereichId).First();

                // The unmapped list excludes rooms linked to any waiting area, this one included,
                // so the dialog's two lists do not overlap.
                List<RaumItemVM> allUnmappedRooms = GetAlleNichtZugewiesenenRäume();
                List<RaumItemVM> mappedRooms = new List<RaumItemVM>();
                List<RaumItemModel> zugeordneteRäume = Model.ReadZugeordneteRäume(wartebereich.id);
                foreach (RaumItemModel raum in zugeordneteRäume) {
                    RaumItemVM vm = GetRaumItemVM(raum);
                    mappedRooms.Add(vm);
                }

                ShowWartebereichDefinierenDialog(wartebereich.id, wartebereich.name, wartebereich.description, mappedRooms, allUnmappedRooms);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.ToString(), "Fehler", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        private void Vm_WartebereichLöschen(object sender, WartebereichLöschenEventArgs e) {
            try {
                MessageBoxResult res = MessageBox.Show("Soll der Wartebereich '" + e.Name + "' wirklich gelöscht werden", "Löschen?", MessageBoxButton.YesNo);
                if (res == MessageBoxResult.Yes) {
                    Model.DeleteWartezimmer(e.Id);
                    RefreshView();
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.ToString(), "Fehler", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// Unmapped rooms get an empty description, since no link exists yet.
        /// </summary>
        private List<RaumItemVM> GetAlleNichtZugewiesenenRäume() {
            List<RaumItemVM> vms = new List<RaumItemVM>();
            List<IclRaumModel> allUnmappedRooms = Model.ReadAlleNichtZugeordnetenRäume();
            foreach (IclRaumModel raum in allUnmappedRooms) {
                RaumItemModel rauimItemModel = new RaumItemModel(raum.RaumID, raum.Name, "");
                RaumItemVM vm = GetRaumItemVM(rauimItemModel);
                vms.Add(vm);
            }
            return vms;
        }

        /// <summary>
        /// Edit mode is chosen by id &gt; 0, so id 0 or below creates a new waiting area. Nothing
        /// is written when the dialog is cancelled. On OK, each mapped room's VM description is
        /// sent as the link description. Dictionary.Add throws on a duplicate room id.
        /// </summary>
        private void ShowWartebereichDefinierenDialog(int id, string name, string beschreibung, List<RaumItemVM> räumeMapped, List<RaumItemVM> räumeUnmapped) {
            bool isEdit = id > 0;
            WartebereichAnlegenModel wartbereichToAddModel = new WartebereichAnlegenModel();
            WartebereichAnlegenVM wartbereichToAddVM = new WartebereichAnlegenVM(wartbereichToAddModel);
            wartbereichToAddVM.Name = name;
            wartbereichToAddVM.Beschreibung = beschreibung;
            wartbereichToAddVM.MappedRooms = new System.Collections.ObjectModel.ObservableCollection<RaumItemVM>(räumeMapped);
            wartbereichToAddVM.UnmappedRooms = new System.Collections.ObjectModel.ObservableCollection<RaumItemVM>(räumeUnmapped);

            FrmWartebereichAnlegenVM viewModel = new FrmWartebereichAnlegenVM(wartbereichToAddVM);

            frmWartebereichDefinieren wartebereichAnlegenDlg = new frmWartebereichDefinieren();
            wartebereichAnlegenDlg.VM = viewModel;
            wartebereichAnlegenDlg.Owner = this;

            if (wartebereichAnlegenDlg.ShowDialog() == true) {

                Dictionary<int, string> räumeIdsMappedMitBeschreibung = new Dictionary<int, string>();
                foreach (RaumItemVM raum in wartbereichToAddVM.MappedRooms) {
                    räumeIdsMappedMitBeschreibung.Add(raum.Model.Id, raum.Beschreibung);
                }
                if (isEdit)
                    Model.WartezimmerAktualisieren(id, wartbereichToAddVM.Name, wartbereichToAddVM.Beschreibung, räumeIdsMappedMitBeschreibung);
                else
                    Model.WartezimmerAnlegen(wartbereichToAddVM.Name, wartbereichToAddVM.Beschreibung, räumeIdsMappedMitBeschreibung);

                RefreshView();
            }
        }

        /// <summary>
        /// Name and description are copied into the VM's own properties, because RaumItemVM edits
        /// them separately from the read-only model.
        /// </summary>
        private static RaumItemVM GetRaumItemVM(RaumItemModel raum) {
            RaumItemVM vm = new RaumItemVM(raum);
            vm.Name = raum.Name;
            vm.Beschreibung = raum.Beschreibung;
            return vm;
        }
    }
}
