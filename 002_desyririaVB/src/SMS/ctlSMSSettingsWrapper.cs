/*
 * Hosts the WPF SMS settings control inside a Windows Forms user control registered for COM, so a
 * host can embed it as an ActiveX control. Init first sets up an SMS communicator and loads the
 * stored settings through it. It then fills the view models and subscribes to the requery events
 * that bubble up from the WPF control. Balance queries go through the communicator, whose
 * RemainingSMSUpdated event feeds the result back into the account display. Save copies the view
 * model into the loaded settings object and stores it through the same communicator.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using de.syriRia.Settings;
using de.syriRia.Net;
using de.syriRia.Settings.Esendex;
using System.Runtime.InteropServices;

namespace de.syriria.VB.SMS
{
    [Guid("BD5EBADB-E616-4DE6-AEF3-2098D4A36F48")]
    public class ctlSMSSettingsWrapper : UserControl, ICtlSMSSettings
    {
        /// <summary>
        /// The settings object loaded in Init. Save writes the view model back into this same
        /// instance before storing it, so fields that are not copied keep their loaded values.
        /// </summary>
        private SMSSettings mCurrentSettings;
        private SMSCommunicator mSMSCommunicator;
        private SMSSettingsViewModel ViewModel
        {
            get { return ctlSMSSettings1.ViewModel; }
        }

        public ctlSMSSettingsWrapper()
        {
            InitializeComponent();
        }

        public void Init(SMSCommunicator comm)
        {
            // Must come first: LoadSettings reads through mSMSCommunicator, which is null until
            // this runs.
            InitSMSCommunicator(comm);
            mCurrentSettings = LoadSettings();
            InitViewModel(mCurrentSettings);

            // These handlers answer the command's can-execute check and start queries. They are
            // attached once the view model exists.
            ctlSMSSettings1.CanRequeryRemainingSmsRequested +=
                new EventHandler<CanRequeryRemainingSmsEventArgs>(CtlSMSSettings1_CanRequeryRemainingSmsRequested);
            ctlSMSSettings1.RequeryRemainingSmsRequested +=
                new EventHandler(CtlSMSSettings1_RequeryRemainingSmsRequested);
        }

        private void InitSMSCommunicator(SMSCommunicator comm)
        {
            mSMSCommunicator = comm;
            mSMSCommunicator.Init();
            // Query results come back through this event and are forwarded to the account display.
            mSMSCommunicator.RemainingSMSUpdated +=
                new EventHandler<de.syriRia.Settings.SMS.RemainingSMSEventArgs>(SMSCommunicator_RemainingSMSUpdated);
        }

        private void SMSCommunicator_RemainingSMSUpdated(object sender,
            de.syriRia.Settings.SMS.RemainingSMSEventArgs e)
        {
            RemainingEsendexCreditsInfo info = null;
            string error = "";
            
            // On success, the credits info is passed with an empty error. On failure, info stays
            // null, so the display shows zero credits together with the error text.
            if (e.Success)
            {
                info = e.RemainingCreditsInfo;
            }
            else
            {
                error = e.Error;
            }

            ctlSMSSettings1.SetRemainingSMS(info, error);
        }

        private void CtlSMSSettings1_RequeryRemainingSmsRequested(object sender, EventArgs e)
        {
            QueryRemainingSMSIf();
        }

        private void QueryRemainingSMSIf()
        {
            try
            {
                // Queries only when reminders are enabled and both the user name and the password
                // are non-empty. Otherwise the displayed balance is left unchanged.
                if (ViewModel.TerminErinnerungsSMSVersenden)
                {
                    if (!string.IsNullOrEmpty(ViewModel.SMSAccountSettings.User) &&
                        !string.IsNullOrEmpty(ViewModel.SMSAccountSettings.PasswordPlain))
                    {
                        string encUser = Encryptor.Encrypt(ViewModel.SMSAccountSettings.User);
                        string encPass = Encryptor.Encrypt(ViewModel.SMSAccountSettings.PasswordPlain);
                        string refNumber = ViewModel.SMSAccountSettings.RefNumber;

                        // Resets the display to zero credits and no error before querying, so old
                        // numbers are not shown while the query is pending.
                        ctlSMSSettings1.SetRemainingSMS(null, "");
                        mSMSCommunicator.QueryRemainingSMS(encUser, encPass, refNumber);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from building or sending the query is logged and swallowed, so
                // neither Init nor the requery command sees it.
                Logging.Log(ex.ToString());
            }
        }

        private void CtlSMSSettings1_CanRequeryRemainingSmsRequested(object sender, CanRequeryRemainingSmsEventArgs e)
        {
            // Blocks the requery command while the communicator is still waiting for an earlier
            // credits result.
            e.CanRequery = !mSMSCommunicator.QueryEsendexCreditsResultPending;
        }

        public void Save()
        {
            ViewModelToSettings(mCurrentSettings);
            SaveSettings(mCurrentSettings);
        }

        public bool SMSErinnerungVersenden
        {
            get { return ctlSMSSettings1.SMSErinnerungVersenden; }
        }

        #region Laden / Speichern

        private SMSSettings LoadSettings()
        {
            return mSMSCommunicator.LoadSMSSettings();
        }

        private void SaveSettings(SMSSettings settings)
        {
            mSMSCommunicator.SaveSMSSettings(settings);
        }

        private void InitViewModel(SMSSettings settings)
        {
            // Zuerst SMSSettingsViewModel, dann AccountSettings initialisieren, da
            // die AccountSettings in die SMSSettings-ViewModel referenziert werden!
            ctlSMSSettings1.InitViewModel(new SMSSettingsViewModel());
            // Set before InitAccountSettings, because the balance query triggered there checks
            // this flag.
            ViewModel.TerminErinnerungsSMSVersenden = settings.TerminErinnerungsSMSVersenden;

            InitAccountSettings(settings);

            ViewModel.NurManuell = settings.NurManuell;
            // Automatisch is not stored; it is derived as the opposite of NurManuell.
            ViewModel.Automatisch = !settings.NurManuell;
            ViewModel.TageVorTermin = settings.TageVorTermin;
            ViewModel.VersendeZeitpunkt = settings.VersendeZeitpunkt;
        }

        private void ViewModelToSettings(SMSSettings settings)
        {
            settings.TerminErinnerungsSMSVersenden = ViewModel.TerminErinnerungsSMSVersenden;

            // When reminders are off, only the flag is written. Account data, mode, days and time
            // keep the values loaded earlier.
            if (settings.TerminErinnerungsSMSVersenden)
            {
                EncryptAccountSettings(settings);
                settings.NurManuell = ViewModel.NurManuell;
                settings.TageVorTermin = ViewModel.TageVorTermin;

                // Zeitpunkt gültig parsen:
                int hour = 12;
                int minutes = 0;
                // Example: "8:5" gives hour 8 and minutes 5 and is stored as "08:05". A part that
                // does not parse becomes 0, because int.TryParse writes 0 on failure, so "x:30" is
                // stored as "00:30".
                string[] time = ViewModel.VersendeZeitpunkt.Split(':');

                if (time.Length > 0)
                {
                    int.TryParse(time[0], out hour);
                }

                if (time.Length > 1)
                {
                    int.TryParse(time[1], out minutes);
                }

                settings.VersendeZeitpunkt =
                    string.Format("{0}:{1}", hour.ToString().PadLeft(2, '0'),
                    minutes.ToString().PadLeft(2, '0'));
            }
        }

        private void InitAccountSettings(SMSSettings settings)
        {
            DecryptAccountSettings(settings);
            // Decrypts first, so the query below can use the loaded user name and password.
            QueryRemainingSMSIf();
        }

        private void DecryptAccountSettings(SMSSettings settings)
        {
            // Empty stored values are skipped, which leaves the fresh view model's null values in
            // place.
            if (!string.IsNullOrEmpty(settings.AccountUserEncrypted))
            {
                ViewModel.SMSAccountSettings.User = Encryptor.Decrypt(settings.AccountUserEncrypted);
            }

            if (!string.IsNullOrEmpty(settings.AccountPwdEncrypted))
            {
                ViewModel.SMSAccountSettings.Password =
                    Encryptor.Decrypt(settings.AccountPwdEncrypted).ToSecureString();
            }

            if (!string.IsNullOrEmpty(settings.AccountRefNumberEncrypted))
            {
                ViewModel.SMSAccountSettings.RefNumber =
                    Encryptor.Decrypt(settings.AccountRefNumberEncrypted);
            }
        }

        private void EncryptAccountSettings(SMSSettings settings)
        {
            settings.AccountUserEncrypted = Encryptor.Encrypt(ViewModel.SMSAccountSettings.User);
            settings.AccountPwdEncrypted = Encryptor.Encrypt(ViewModel.SMSAccountSettings.PasswordPlain);
            settings.AccountRefNumberEncrypted = Encryptor.Encrypt(ViewModel.SMSAccountSettings.RefNumber);
        }
        #endregion


        #region ActiveX registrierung

        [EditorBrowsable(EditorBrowsableState.Never)]
        [ComRegisterFunction()]
        public static void Register(Type t)
        {
            // Called by regasm when the assembly is registered. It hands the control-specific
            // registration to ActiveXCtrlHelper.
            ActiveXCtrlHelper.RegasmRegisterControl(t);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [ComUnregisterFunction()]
        public static void Unregister(Type t)
        {
            ActiveXCtrlHelper.RegasmUnregisterControl(t);
        }
        #endregion

        #region Vom Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.ctlSMSSettings1 = new de.syriria.VB.SMS.ctlSMSSettings();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(431, 429);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.ctlSMSSettings1;
            // 
            // ctlSMSSettingsWrapper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elementHost1);
            this.Name = "ctlSMSSettingsWrapper";
            this.Size = new System.Drawing.Size(431, 429);
            this.ResumeLayout(false);

        }

        #endregion


        private System.Windows.Forms.Integration.ElementHost elementHost1;
        /// <summary>
        /// The WPF settings control shown through elementHost1. ViewModel and all forwarded calls
        /// go through it.
        /// </summary>
        private ctlSMSSettings ctlSMSSettings1;
        #endregion
    }
}
