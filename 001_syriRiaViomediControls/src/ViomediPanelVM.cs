/*
 * View model holding one Source string and notifying bound listeners each time it is assigned.
 */
using System.ComponentModel;

namespace syriRia.ViomediControls
{
    public class ViomediPanelVM : INotifyPropertyChanged
    {
        private string mSource;

        public event PropertyChangedEventHandler PropertyChanged;
        public string Source
        {
            get { return mSource; }
            set
            {
                mSource = value;
                // Fires on every set, even when the value is unchanged.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Source"));
            }
        }
    }
}
