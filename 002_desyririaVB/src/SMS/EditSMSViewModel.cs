/*
 * Holds the recipient, mobile number and text of one SMS being edited, and raises PropertyChanged
 * on each assignment so bound WPF views refresh. Setting the text also recomputes the character
 * count.
 */
using System.ComponentModel;

namespace de.syriria.VB.SMS
{
    public class EditSMSViewModel : INotifyPropertyChanged
    {
        private string mEmpfänger;
        private string mMobilnummer;
        private string mMessageText;
        private int mAnzahlZeichen;
        private int mAnzahlBlöcke;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Empfänger
        {
            get { return mEmpfänger; }
            set { mEmpfänger = value; OnPropertyChanged("Empfänger"); }
        }

        public string Mobilnummer
        {
            get { return mMobilnummer; }
            set { mMobilnummer = value; OnPropertyChanged("Mobilnummer"); }
        }

        public string MessageText
        {
            get { return mMessageText; }
            // Raises the MessageText change first, then assigns AnzahlZeichen, which raises its
            // own change. A null text counts as 0 characters and "Hallo" counts as 5.
            set { 
                mMessageText = value; 
                OnPropertyChanged("MessageText");

                // Text wurde geändert, ihn daher auch analysieren:
                this.AnzahlZeichen = MessageText == null ? 0 : MessageText.Length;
            }
        }

        public int AnzahlZeichen
        {
            get { return mAnzahlZeichen; }
            set { mAnzahlZeichen = value; OnPropertyChanged("AnzahlZeichen"); }
        }

        /// <summary>
        /// Not derived from the text in this class; it changes only when something assigns it.
        /// </summary>
        public int AnzahlBlöcke
        {
            get { return mAnzahlBlöcke; }
            set { mAnzahlBlöcke = value; OnPropertyChanged("AnzahlBlöcke"); }
        }

        protected void OnPropertyChanged(string property)
        {
            // The event is null while nothing has subscribed, and the check prevents a
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
