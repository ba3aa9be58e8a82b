using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using de.syriria.VB.WartebereicheAnlegen.DataLayer;
using Prism.Mvvm;
using de.syriria.VB.CommandHandlerObjects;
using de.syriRia.Settings.Wartezimmer_Models;
using de.syriria.VB.WartebereicheAnlegen.Event_Args;


namespace de.syriria.VB.WartebereicheAnlegen.ViewModel
{
    /// <summary>
    /// Viewmodel für die Übersicht der Wartebereiche.
    /// </summary>
    public class WartebereicheÜbersichtVM : BindableBase
    {
        #region Fields

        /// <summary>
        /// The whole collection is replaced on refresh rather than edited in place, so the view
        /// gets one property change instead of one per item.
        /// </summary>
        private ObservableCollection<WartebereichItemVM> mWartebereiche;
        /// <summary>
        /// Held as Object so the view can bind any selection. The helpers below cast it to
        /// WartebereichItemVM.
        /// </summary>
        private Object mSelectedItem;

        private ICommand mAddWartebereichCommand;
        private ICommand mEditWartebereichCommand;
        private ICommand mDeleteWartebereichCommand;
        private ICommand mRefreshCommand;

        #endregion

        #region Events

        /// <summary>
        /// Editier-Event
        /// </summary>
        public event EventHandler<WartebereichEditierenEventArgs> WartebereichEditieren;

        /// <summary>
        /// Anlege-Event
        /// </summary>
        public event EventHandler<WartebereichAnlegenEventArgs> WartebereichAnlegen;

        /// <summary>
        /// Lösch-Event
        /// </summary>
        public event EventHandler<WartebereichLöschenEventArgs> WartebereichLöschen;

        #endregion

        #region Properties

        #region Model

        /// <summary>
        /// Model für die Übersichtsklasse
        /// </summary>
        private WartebereicheÜbersichtModel Model { get; set; }

        #endregion

        #region Viewmodel

        /// <summary>
        /// Liste der angelegten Wartebereiche
        /// </summary>
        public ObservableCollection<WartebereichItemVM> Wartebereiche
        {
            get { return mWartebereiche; }
            set { SetProperty(ref mWartebereiche, value); }
        }

        /// <summary>
        /// Current Item selected by User
        /// </summary>
        public Object SelectedItem
        {
            get { return mSelectedItem; }
            set { SetProperty(ref mSelectedItem, value); }
        }

        #region Commands

        /// <summary>
        /// Command für das Anlegen eines neuen Wartebereichs
        /// </summary>
        public ICommand AddWartebereichCommand
        {
            get { return mAddWartebereichCommand; }
            set { mAddWartebereichCommand = value; }
        }

        /// <summary>
        /// Command für das Editieren eines Wartebereichs
        /// </summary>
        public ICommand EditWartebereichCommand
        {
            get { return mEditWartebereichCommand; }
            set { mEditWartebereichCommand = value; }
        }

        /// <summary>
        /// Command für das Löschen eines Wartebereichs
        /// </summary>
        public ICommand DeleteWartebereichCommand
        {
            get { return mDeleteWartebereichCommand; }
            set { mDeleteWartebereichCommand = value; }
        }

        /// <summary>
        /// Command für das Neueinlesen der Wartebereiche
        /// </summary>
        public ICommand RefreshCommand
        {
            get { return mRefreshCommand; }
            set { mRefreshCommand = value; }
        }

        #endregion

        #region Helper Objects for Eventargs

        /// <summary>
        /// Read only by the edit and delete actions, whose can-execute checks require a non-null
        /// SelectedItem.
        /// </summary>
        private int SelectedWartebereichId
        {
            get
            {
                WartebereichItemVM aufrufenderVM = SelectedItem as WartebereichItemVM;

                return aufrufenderVM.Model.Id;
            }
        }

        private string SelectedWartebereichName
        {
            get
            {
                WartebereichItemVM aufrufenderVM = SelectedItem as WartebereichItemVM;

                return aufrufenderVM.Name;
            }
        }

        #endregion

        #endregion

        #endregion


        /// <summary>
        /// Konstruktor
        /// </summary>
        public WartebereicheÜbersichtVM(WartebereicheÜbersichtModel model)
        {
            // Must be set before any command runs, because DoRefresh reads from it.
            Model = model;

            //Commands initialisieren
            AddWartebereichCommand = new CommandHandler(CanAddWartebereich, DoAddWartebereich);
            // Edit and delete are available only while something is selected. Add and refresh are
            // always available.
            EditWartebereichCommand = new CommandHandler(CanEditWartebereich, DoEditWartebereich);
            DeleteWartebereichCommand = new CommandHandler(CanDeleteWartebereich, DoDeleteWartebereich);
            RefreshCommand = new CommandHandler(CanRefresh, DoRefresh);
        }


        /// <summary>
        /// Liest die Wartebereiche neu ein, soll von außerhalb aufgerufen werden.
        /// </summary>
        public void RefreshView()
        {
            // Same path as the refresh command. The command parameter is not used.
            DoRefresh(null);
        }


        #region Methods

        #region Command Begehbarkeiten

        private Boolean CanAddWartebereich(Object parameter)
        {
            return true;    //Nur der Manager soll hier drauf kommen, und wenn wenn er drauf kommt, dann kann er's auch.
        }

        private Boolean CanEditWartebereich(Object parameter)
        {
            return SelectedItem != null;
        }

        private Boolean CanDeleteWartebereich(Object parameter)
        {
            return SelectedItem != null;
        }

        private Boolean CanRefresh(Object parameter)
        {
            return true;
        }

        #endregion

        #region Command Ausführungen

        private void DoAddWartebereich(Object parameter)
        {   
            // Copying the handler to a local means an unsubscribe between the null check and the
            // call cannot leave a null delegate to invoke.
            EventHandler<WartebereichAnlegenEventArgs> eventHandler = WartebereichAnlegen;

            if (eventHandler != null)
            {
                eventHandler(this, new WartebereichAnlegenEventArgs());
            }
        }

        private void DoEditWartebereich(Object parameter)
        {
            EventHandler<WartebereichEditierenEventArgs> eventHandler = WartebereichEditieren;
           
            if (eventHandler != null)
            {
                // Only the id of the selected area is passed on. No editing happens in this class.
                eventHandler(this, new WartebereichEditierenEventArgs(SelectedWartebereichId));
            }
        }

        private void DoDeleteWartebereich(Object parameter)
        {
            EventHandler<WartebereichLöschenEventArgs> eventHandler = WartebereichLöschen;
               
            if (eventHandler != null)
            {
                // Id and display name go out together, so the handler gets both without looking
                // the item up again.
                eventHandler(this, new WartebereichLöschenEventArgs(SelectedWartebereichId, SelectedWartebereichName));
            }
        }

        /// <summary>
        /// Builds a fresh item VM for every stored waiting room. An empty result gives an empty
        /// list, not null.
        /// </summary>
        private void DoRefresh(Object parameter)
        {
            //Holt ein Liste mit allen Wartbereichen
            List<Wartezimmer> allWartebereiche = Model.ReadAllWartezimmer();        

            //List die die jeweiligen ItemsVm beinhaltet 
            List<WartebereichItemVM> wartebereiche = new List<WartebereichItemVM>();

            //Liefert die entsprechenden Model für die Itemvm
            foreach (Wartezimmer zimmer in allWartebereiche)
            {
                //Model holen
                WartebereichItemModel wIMod = new WartebereichItemModel(zimmer.id);
                //Itemvm mit Model inizialisieren
                WartebereichItemVM wIVm = new WartebereichItemVM(wIMod);
                //Namen der Itemvm änder, View wird (wenn alles gut geht) auch geändert
                wIVm.Name = zimmer.name;
                // Items keep the order in which ReadAllWartezimmer returns them.
                wartebereiche.Add(wIVm);
            }

            // Assigning through the property raises PropertyChanged once, so the view rebinds to
            // the new list in one step.
            Wartebereiche = new ObservableCollection<WartebereichItemVM>(wartebereiche);
        }

        #endregion

        #endregion
    }
}
