/*
 * View model for a dialog that collects a name and description and assigns rooms by moving
 * RaumItemVM entries between an unmapped list (left) and a mapped list (right). Two commands do
 * the moving, and each is enabled only while its side has a selection. Both room collections and
 * the Model come from outside; the constructor creates neither collection, so they must be set
 * before either command runs.
 */
using System.Collections.ObjectModel;
using de.syriria.VB.CommandHandlerObjects;
using de.syriria.VB.WartebereicheAnlegen.DataLayer;
using Prism.Mvvm;
using CommandHandler = de.syriria.VB.CommandHandlerObjects.CommandHandler;

namespace de.syriria.VB.WartebereicheAnlegen.ViewModel
{
    public class WartebereichAnlegenVM : BindableBase
    {
        private string mName;
        private string mBeschreibung;
        private ObservableCollection<RaumItemVM> mUnmappedRooms;
        private ObservableCollection<RaumItemVM> mMappedRooms;
        /// <summary>
        /// Selections are typed object to match list selection bindings; the command handlers cast
        /// them to RaumItemVM.
        /// </summary>
        private object mSelectedItemLeft;
        private object mSelectedItemRight;
        private System.Windows.Input.ICommand mMapSelectedRoomCommand;
        private System.Windows.Input.ICommand mUnmapSelectedRoomCommand;

        public WartebereichAnlegenModel Model { get; private set; }

        public WartebereichAnlegenVM( WartebereichAnlegenModel model )
        {
            Model = model;

            // Each command pairs its enable check with the action that moves the selected room.
            MapSelectedRoomCommand = new CommandHandler( CanMapSelectedRoom, DoMapSelectedRoom );
            UnmapSelectedRoomCommand = new CommandHandler( CanUnmapSelectedRoom, DoUnmapSelectedRoom );
        }

        public string Name
        {
            get => mName;
            set => SetProperty( ref mName, value );
        }

        public string Beschreibung
        {
            get => mBeschreibung;
            set => SetProperty( ref mBeschreibung, value );
        }

        public ObservableCollection<RaumItemVM> UnmappedRooms
        {
            get => mUnmappedRooms;
            set => SetProperty( ref mUnmappedRooms, value );
        }

        public ObservableCollection<RaumItemVM> MappedRooms
        {
            get => mMappedRooms;
            set => SetProperty( ref mMappedRooms, value );
        }

        public object SelectedItemLeft
        {
            get => mSelectedItemLeft;
            set => SetProperty( ref mSelectedItemLeft, value );
        }

        public object SelectedItemRight
        {
            get => mSelectedItemRight;
            set => SetProperty( ref mSelectedItemRight, value );
        }

        /// <summary>
        /// Unlike the bindable properties, these setters raise no change notification; the
        /// constructor assigns them once.
        /// </summary>
        public System.Windows.Input.ICommand MapSelectedRoomCommand
        {
            get => mMapSelectedRoomCommand;
            set => mMapSelectedRoomCommand = value;
        }

        public System.Windows.Input.ICommand UnmapSelectedRoomCommand
        {
            get => mUnmapSelectedRoomCommand;
            set => mUnmapSelectedRoomCommand = value;
        }

        private bool CanMapSelectedRoom( object parameter )
        {
            return SelectedItemLeft != null;
        }

        private bool CanUnmapSelectedRoom( object parameter )
        {
            return SelectedItemRight != null;
        }

        private void DoMapSelectedRoom( object parameter )
        {
            // The enable check keeps this from running with no selection; a selected object of
            // another type makes this cast throw.
            var item = ( RaumItemVM )SelectedItemLeft;
            UnmappedRooms.Remove( item );             
            MappedRooms.Add( item );
            // Selecting the moved room on the right lets it be unmapped again straight away.
            SelectedItemRight = item;

        }

        private void DoUnmapSelectedRoom( object parameter )
        {
            var item = ( RaumItemVM )SelectedItemRight;
            // The right selection is left unchanged here, unlike the map action.
            UnmappedRooms.Add( item );
            MappedRooms.Remove( item );
        }
    }
}
