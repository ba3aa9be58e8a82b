/*
 * Wraps the WPF SMS edit view in a Windows Forms user control registered for COM. Init creates a
 * fresh view model and fills in the recipient name and mobile number from the recipient data. It
 * then asks the communicator for the template text. MessageText returns the possibly edited text
 * to the host.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using de.syriria.VB.SMS.ctl_EditSMS.View;
using de.syriRia.Net;
using de.syriRia.Settings;

namespace de.syriria.VB.SMS.ctl_EditSMS
{
    [Guid("2882C1CC-2155-4BE0-A02C-C5DC99EF8FF1")]
    public class ctlEditSMSWrapper : UserControl, ICtlEditSMS
    {
        private ElementHost elementHost1;
        /// <summary>
        /// The hosted WPF view. The private ViewModel property reads and writes its DataContext.
        /// </summary>
        private ctlEditSMS ctlEditSMS1;
        private EditSMSViewModel ViewModel
        {
            get { return ctlEditSMS1.ViewModel; }
            set { ctlEditSMS1.ViewModel = value; }
        }

        /// <summary>
        /// Reads through the view model created in Init, so it is meaningful only after Init has
        /// run.
        /// </summary>
        public string MessageText
        {
            get { return ViewModel.MessageText; }
        }

        public ctlEditSMSWrapper()
        {
            InitializeComponent();
        }

        public void Init(SMSCommunicator comm, SMSEmpfängerData smsEmpfänger,
            TerminData termin)
        {
            // Init creates a new view model each time, so calling it again discards earlier edits.
            ViewModel = new EditSMSViewModel();
            string name = smsEmpfänger.Person.Name;

            if (!string.IsNullOrEmpty(smsEmpfänger.Person.Vorname))
            {
                // Surname comes first: Name "A" and Vorname "B" give "A, B". With no first name,
                // only Name is shown.
                name = string.Format("{0}, {1}", name, smsEmpfänger.Person.Vorname);
            }

            ViewModel.Empfänger = name;
            // The template text is assigned last, and its setter also updates the character count
            // shown by the view.
            ViewModel.Mobilnummer = smsEmpfänger.Mobilnummer;

            // Nun Text entsprechend den Vorlageneinstellungen ermitteln lassen:
            ViewModel.MessageText = comm.GibVorlageText(smsEmpfänger, termin);
        }

        #region ActiveX registrierung

        [EditorBrowsable(EditorBrowsableState.Never)]
        [ComRegisterFunction()]
        public static void Register(Type t)
        {
            // Called by regasm on registration. It hands the work to ActiveXCtrlHelper, as the
            // settings wrapper does.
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
            this.ctlEditSMS1 = new ctlEditSMS();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(429, 324);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.ctlEditSMS1;
            // 
            // ctlEditSMSWrapper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elementHost1);
            this.Name = "ctlEditSMSWrapper";
            this.Size = new System.Drawing.Size(429, 324);
            this.ResumeLayout(false);

        }

        #endregion


        #endregion

    }
}
