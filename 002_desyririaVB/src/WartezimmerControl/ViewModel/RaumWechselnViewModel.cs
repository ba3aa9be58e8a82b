/*
 * Backs a room-selection dialog. Rooms are key/value string pairs bound as RaumItems, the chosen
 * pair is held in SelectedRaumItem, and RaumWechselnCommand is enabled only while a pair with a
 * non-empty value is selected.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using de.syriria.VB.CommandHandlerObjects;
using Prism.Mvvm;

namespace de.syriria.VB.WartezimmerControl.ViewModel
{
    public class RaumWechselnViewModel : BindableBase
    {
        private string mTitle;
        private ObservableCollection<KeyValuePair<string, string>> mRaumItems;
        private KeyValuePair<string, string> mSelectedRaumItem;
        /// <summary>
        /// Starts as true. Like the other properties, setting it raises PropertyChanged only when
        /// the value differs.
        /// </summary>
        private bool mRaumauswahlEnabled = true;
        private ICommand mRaumWechselnCommand;

        public RaumWechselnViewModel()
        {
            RaumWechselnCommand = new CommandHandler(CanChangeRoom, DoChangeRoom);
        }

        public string Title
        {
            get { return mTitle; }
            set { SetProperty(ref mTitle, value); }
        }

        public ObservableCollection<KeyValuePair<string, string>> RaumItems
        {
            get { return mRaumItems; }
            set { SetProperty(ref mRaumItems, value); }
        }

        public KeyValuePair<string, string> SelectedRaumItem
        {
            get { return mSelectedRaumItem; }
            set { SetProperty(ref mSelectedRaumItem, value); }
        }

        public bool RaumauswahlEnabled
        {
            get { return mRaumauswahlEnabled; }
            set { SetProperty(ref mRaumauswahlEnabled, value); }
        }

        public ICommand RaumWechselnCommand { get => mRaumWechselnCommand; set => mRaumWechselnCommand = value; }

        private bool CanChangeRoom(object parameter)
        {
            // Before a selection is made, SelectedRaumItem is a default KeyValuePair with a null
            // Value, so the command stays disabled. A selected room whose value is an empty string
            // keeps it disabled as well.
            return !string.IsNullOrEmpty(SelectedRaumItem.Value);
        }

        private void DoChangeRoom(object parameter)
        {
        }
    }
}
