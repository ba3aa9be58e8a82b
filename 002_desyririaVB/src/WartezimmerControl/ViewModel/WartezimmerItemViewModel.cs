/*
 * Represents a single row of a waiting-room list. It wraps the WartezimmerItemModel and exposes
 * bindable display values: time, check-in mode, status, arrival, patient, Raum, Untersucher,
 * waiting time with its brush and font weight, NachrichtETerminal and Notiz. Every setter goes
 * through SetProperty, which raises PropertyChanged only when the value differs. The room-change
 * command decides nothing by itself: CanRaumWechsel asks whoever listens to QueryCanRaumWechsel,
 * and DoRaumWechsel raises RaumWechsel with this row so that the listener can carry out the
 * change.
 */
using System;
using System.Windows.Input;
using de.syriRia.Settings;
using de.syriria.VB.WartezimmerControl.DataLayer;
using Prism.Mvvm;
using System.Windows.Media;
using de.syriRia.Settings.ModelClasses;
using System.Collections.Generic;
using de.syriria.VB.WartezimmerControl.Event_Args;
using de.syriria.VB.CommandHandlerObjects;

namespace de.syriria.VB.WartezimmerControl.ViewModel
{
    public class WartezimmerItemViewModel : BindableBase
    {
        /// <summary>
        /// Set only by the constructor. The display properties below are filled separately and are
        /// not derived from Model in this class.
        /// </summary>
        public WartezimmerItemModel Model { get; private set; }
        private ICommand mRaumWechselnCommand;

        private DateTime mUhrzeit;
        private CheckInModus mCheckInModus;
        private PatientWarteStatus mPatientWarteStatus;
        /// <summary>
        /// Nullable, so a row can exist without an arrival time.
        /// </summary>
        private DateTime? mAnkunft;
        private IclPatientModel mPatient;
        private string mPatientDisplayName;
        private Brush mPatientColor;
        private string mPatientKategorie;
        private string mMethode;
        /// <summary>
        /// Raum and Untersucher are key/value string pairs. Until they are assigned, both Key and
        /// Value are null.
        /// </summary>
        private KeyValuePair<string, string> mRaum;
        private KeyValuePair<string, string> mUntersucher;
        private string mWartezeitDisplay;
        private Brush mColorWartezeit;
        private System.Windows.FontWeight mFontweightWartezeit;
        private string mNachrichtETerminal;
        private string mNotiz;
        

        /// <summary>
        /// The event argument is the row itself rather than an EventArgs object, so handlers
        /// receive the row to move directly.
        /// </summary>
        public event EventHandler<WartezimmerItemViewModel> RaumWechsel;
        public event EventHandler<CanRaumWechselEventArgs> QueryCanRaumWechsel;

        public WartezimmerItemViewModel(WartezimmerItemModel model)
        {
            Model = model;
            // Both delegates are bound to this instance, so each row's command asks about and acts
            // on its own row only.
            RaumWechselnCommand = new CommandHandler(CanRaumWechsel, DoRaumWechsel);
        }

        public ICommand RaumWechselnCommand { get => mRaumWechselnCommand; set => mRaumWechselnCommand = value; }

        public DateTime Uhrzeit
        {
            get { return mUhrzeit; }
            set { SetProperty(ref mUhrzeit, value); }
        }

        public CheckInModus CheckInModus
        {
            get { return mCheckInModus; }
            set { SetProperty(ref mCheckInModus, value); }
        }

        public PatientWarteStatus PatientWarteStatus
        {
            get { return mPatientWarteStatus; }
            set { SetProperty(ref mPatientWarteStatus, value); }
        }

        public DateTime? Ankunft
        {
            get { return mAnkunft; }
            set { SetProperty(ref mAnkunft, value); }
        }

        public IclPatientModel Patient
        {
            get { return mPatient; }
            set { SetProperty(ref mPatient, value); }
        }

        public string PatientDisplayName
        {
            get { return mPatientDisplayName; }
            set { SetProperty(ref mPatientDisplayName, value); }
        }

        public Brush PatientColor
        {
            get { return mPatientColor; }
            set { SetProperty(ref mPatientColor, value); }
        }

        public string PatientKategorie
        {
            get { return mPatientKategorie; }
            set { SetProperty(ref mPatientKategorie, value); }
        }

        public string Methode
        {
            get { return mMethode; }
            set { SetProperty(ref mMethode, value); }
        }

        public KeyValuePair<string, string> Raum
        {
            get { return mRaum; }
            set{ SetProperty(ref mRaum, value); }
        }

        public KeyValuePair<string, string> Untersucher
        {
            get { return mUntersucher; }
            set{ SetProperty(ref mUntersucher, value); }
        }
       
        public string WartezeitDisplay
        {
            get { return mWartezeitDisplay; }
            set
            {
                SetProperty(ref mWartezeitDisplay, value);
            }
        }

        public Brush ColorWartezeit
        {
            get { return mColorWartezeit; }
            set { SetProperty(ref mColorWartezeit, value); }
        }

        public System.Windows.FontWeight FontweightWartezeit
        {
            get { return mFontweightWartezeit; }
            set { SetProperty(ref mFontweightWartezeit, value); }
        }

        public string NachrichtETerminal
        {
            get { return mNachrichtETerminal; }
            set { SetProperty(ref mNachrichtETerminal, value); }
        }

        public string Notiz
        {
            get { return mNotiz; }
            set{ SetProperty(ref mNotiz, value); }
        }

        public bool CanRaumWechsel(object parameter)
        {
            // A new args object is created for every query. The result is whatever the handlers
            // leave in CanRaumWechsel. Several handlers share the same args object, so the last
            // one to set the flag decides. With no handler, the value stays as the constructor of
            // the args set it.
            var canRaumWechselArgs = new CanRaumWechselEventArgs(this);
            QueryCanRaumWechsel?.Invoke(this, canRaumWechselArgs);
            return canRaumWechselArgs.CanRaumWechsel;
        }

        public void DoRaumWechsel(object parameter)
        {            
            // Sender and argument are both this row, and the parameter from the command binding is
            // not used.
            RaumWechsel?.Invoke(this, this);
        }
    }
}
