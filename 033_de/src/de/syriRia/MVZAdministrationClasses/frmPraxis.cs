/*
 * A dialog that connects to a practice's service so the practice can be added to or removed from
 * an MVZ, or that edits the MVZ main site's own practice data and logo. Load creates three
 * communication wrappers and an XML converter, connects to the MVZ, reads server.ini, fills the IP
 * list from the server name and calls RefreshControls. RefreshControls turns the connection and
 * edit flags into the enabled state and contents of every control. The logo button either saves
 * the practice or uploads a chosen logo. Saving first settles the place (Ort) by postal code and
 * then sends the practice as XML. Closing disconnects all wrappers and clears them.
 */
using de.syriRia.Diagnostics;
using de.syriRia.Settings;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace de.syriRia.MVZAdministrationClasses
{
    public partial class frmPraxis : Form
    {
        #region variables

        /// <summary>
        /// Its PraxisName and Port fill the text boxes when RefreshControls runs in MVZ edit mode.
        /// </summary>
        private PraxisInfo mMVZinfo;
        private PraxisInfo mMvzAddInfo;
        /// <summary>
        /// Block size passed to UploadPraxisLogo: 524288 bytes is 512 × 1024, so 512 KiB per block.
        /// </summary>
        private int mBlockSize = 524288;
        /// <summary>
        /// Shown in MVZ edit mode; SavePraxis overwrites its name, street, phone and email from the
        /// text boxes before serializing it.
        /// </summary>
        public ixdaLor.clPraxisNeu mMVZPraxis;
        /// <summary>
        /// Its PraxisName names the local logo file "&lt;PraxisName&gt;.jpg" and the uploaded logo.
        /// </summary>
        public ixdaLor.clPraxisNeu mPraxisToAdd;
        /// <summary>
        /// Set from the return value of Disconnect; RefreshControls needs this and mIsConnectedMVZ
        /// both true to treat the practice as connected.
        /// </summary>
        private bool mIsConnectedPraxisAdd;
        private bool mIsConnectedMVZ;
        /// <summary>
        /// When true, RefreshControls keeps the Add button disabled.
        /// </summary>
        private bool mPraxisToAddBereitsZugeordnet;
        /// <summary>
        /// Set true only after a logo has been copied and uploaded.
        /// </summary>
        private bool mPictureChanged;
        /// <summary>
        /// Enables the six practice text boxes, and makes the logo button save the practice instead
        /// of picking a file.
        /// </summary>
        private bool mEditPraxis;
        /// <summary>
        /// When true, RefreshControls keeps the Add button disabled.
        /// </summary>
        private bool mEditLogo;
        /// <summary>
        /// Selects the RefreshControls branch that locks the connection inputs and shows the main
        /// site's data; Load also seeds the port text box from MvzPort when it is set.
        /// </summary>
        private bool mEditMVZ;
        /// <summary>
        /// Read in Load; its Port is compared with the entered port in IsMVZPort.
        /// </summary>
        private ServerIni mServerIni;
        /// <summary>
        /// Converts between XML strings and objects for every request and response here;
        /// ShowServerResponse replaces it with a new instance.
        /// </summary>
        private ixdaLor.claaTerminvergabe mMyMasterDatabase;
        private ixdaLor.clPatient mclPatient;
        private ixdaLor.colPraxisNeuStamm mStammPraxenMvz;
        private ixdaLor.colSystemInfo mStammSystemInfoMvz;
        private ixdaLor.colSystemInfo mStammSystemInfoService;
        /// <summary>
        /// RefreshControls resets this to true on each call before it uses it for grpServiceAdd.
        /// </summary>
        private bool LizenzOk;
        private bool IsMedorgInfo;
        private ixdaLor.clSystemInfo mSystemInfo41MVZ;
        private ixdaLor.clSystemInfo mSystemInfo50MVZ;
        public ixdaLor.clSystemInfo mSystemInfo41AddtoMVZ;
        /// <summary>
        /// Ort des MVZ Hauptstandortes
        /// </summary>
        private ixdaLor.clOrt MVZOrt;
        /// <summary>
        /// Ort der hinzuzufügenden Praxis
        /// </summary>
        public ixdaLor.clOrt AddToMVZOrt;
        /// <summary>
        /// Created in Load.
        /// </summary>
        garviLin.DBFORMAT myLib;
        private string mMvzServer;
        private string mMvzIpAdresse;
        private int mMvzPort;
        /// <summary>
        /// Full path of the file picked in the logo dialog, used both for the local copy and for
        /// the upload.
        /// </summary>
        private string mPraxisLogo;
        /// <summary>
        /// Folder holding logos as "&lt;PraxisName&gt;.jpg", read by RefreshControls and written by
        /// button1_Click.
        /// </summary>
        private string mAppPath;
        private string mSelectedPraxisGuid;
        private string mPraxisToAddXML;
        /// <summary>
        /// Load resets it to NoAction; a successful MVZ file transfer sets it to SaveLogo, so the
        /// caller can see whether a logo reached the service.
        /// </summary>
        private EnumPraxisAction mPraxisAction;
        ixdaLor.enmProgrammType mProgrammType;
        private Boolean mDemo;
        private Boolean mArztCity;
        private Boolean mETerminal;
        private Boolean mETerminalSmartTVCall;
        private Boolean mETerminalSMSCall;
        private Boolean mWartebereich;
        private int mAnzCon;
        private Boolean mViomediAddOnModule;
        private Boolean mAddOnModule2;
        private Boolean mAddOnModule3;
        private int mDatum;
        private int mArztId;
        private string mArztName;
        private int mSerienNummer;
        #endregion

        #region properties

        /// <summary>
        /// Kommuikationswrapper für die Praxis
        /// </summary>
        private de.syriRia.Net.CommunicationWrapper mCommunicatorPraxis { get; set; }

        /// <summary>
        /// Kommuikationswrapper für den MVZ-Service
        /// </summary>
        private de.syriRia.Net.CommunicationWrapper mCommunicatorMVZ { get; set; }

        /// <summary>
        /// Kommuikationswrapper für den Update der Praxisdaten..
        /// </summary>
        private de.syriRia.Net.CommunicationWrapper mCommunicatorMVZAdd { get; set; }

        /// <summary>
        /// AppPath MedReception/PlaybackVideo
        /// </summary>
        public string AppPath
        {
            // Returns mAppPath, the logo folder used by RefreshControls and button1_Click.
            get { return mAppPath; }
            set { mAppPath = value; }
        }

        /// <summary>
        /// Mvz Server
        /// </summary>
        public string MvzServer
        {
            get { return mMvzServer; }
            set { mMvzServer = value; }
        }

        public string MvzIpAdresse
        {
            get { return mMvzIpAdresse; }
            set { mMvzIpAdresse = value; }
        }

        /// <summary>
        /// MVZ Server Port
        /// </summary>
        public int MvzPort
        {
            get { return mMvzPort; }
            set { mMvzPort = value; }
        }

        /// <summary>
        /// True after button1_Click has uploaded a new logo; Load resets it to false.
        /// </summary>
        public Boolean PictureChanged
        {
            get { return mPictureChanged; }
            set { mPictureChanged = value; }
        }

        public string PraxisToAddXML
        {
            get { return mPraxisToAddXML; }
            set { mPraxisToAddXML = value; }
        }

        /// <summary>
        ///PraxisAction zur Kommunikation mit dem PlaybackVideo Dialog
        /// </summary>
        public EnumPraxisAction PraxisAction
        {
            // Read by the caller after the dialog closes.
            get { return mPraxisAction; }
            set { mPraxisAction = value; }
        }

        /// <summary>
        /// GUID der ausgewählten Praxis 
        /// </summary>
        public string SelectedPraxisGuid
        {
            get { return mSelectedPraxisGuid; }
            set { mSelectedPraxisGuid = value; }
        }

        /// <summary>
        /// Gibt an ob die Praxisdaten bearbeitet werden können
        /// </summary>
        public Boolean EditPraxis
        {
            get { return mEditPraxis; }
            set { mEditPraxis = value; }
        }

        /// <summary>
        /// Gibt an ob die Logodaten bearbeitet werden können
        /// </summary>
        public Boolean EditLogo
        {
            get { return mEditLogo; }
            set { mEditLogo = value; }
        }

        /// <summary>
        /// Gibt an ob die MVZ-Einstellungen bearbeitet werden können
        /// </summary>
        public Boolean EditMVZ
        {
            get { return mEditMVZ; }
            set { mEditMVZ = value; }
        }

        /// <summary>
        ///  Ermittelt ob eine MVZ-Lizenz vorhanden ist
        /// </summary>
        public Boolean HasMVZLicense
        {
            get
            {
                // Gates the Add and logo buttons in RefreshControls and the licence warning in
                // btnConnectAddMvz_Click.
                return mProgrammType == ixdaLor.enmProgrammType.Mvz;
            }
        }

        /// <summary>
        /// Die  hinzuzufügende Praxis in den MVZ
        /// </summary>
        public PraxisInfo MvzAddInfo
        {
            get { return mMvzAddInfo; }
            set { mMvzAddInfo = value; }
        }

        /// <summary>
        /// Liste der Praxen für den MVZ
        /// </summary>
        public ixdaLor.colPraxisNeuStamm StammPraxenMvz
        {
            get { return mStammPraxenMvz; }
            set { mStammPraxenMvz = value; }
        }

        #endregion

        /// <summary>
        /// Konvertiert den Hostnamen in seine IP-Adressen für diese Maschine.
        /// </summary>
        private IP_Hostname IPWandler = new IP_Hostname();

        /// <summary>
        /// Only builds the controls; the wrappers and converter used by the other members are
        /// created in Load.
        /// </summary>
        public frmPraxis()
        {
            InitializeComponent();
        }

        private string ServerIniPath
        {
            get
            {
                // Resolved against the application's base directory, so the result does not depend
                // on the current working directory.
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server.ini");
            }
        }

        /// <summary>
        /// Gibt die IP:Port im Format deviceIP:5101
        /// </summary>
        private string IPPort
        {
            get
            {
                // Uses the entry selected in cmbIPAdd: when FillIPCombo resolved no address,
                // SelectedItem is null and the IP part stays empty.
                return string.Format("{0}:{1}", Convert.ToString(cmbIPAdd.SelectedItem), txtPortAdd.Text);
            }
        }

        /// <summary>
        /// Gibt an ob für den vom User angegebenen MVZ-Hauptstandort der MVZ-Port angegeben wurde.
        /// </summary>
        private bool IsMVZPort
        {
            // False when no server.ini was read or the port text is not an unsigned number; with
            // an ini port of 5101 and text "5101" it is true, and RefreshControls then disables
            // Add and the logo button.
            get
            {
                Boolean IsMVZPort = false;
                UInt32 port;
                if (mServerIni != null)
                {
                    if (UInt32.TryParse(this.txtPortAdd.Text, out port))
                    {
                        IsMVZPort = port == mServerIni.Port;
                    }
                }
                return IsMVZPort;
            }
        }

        private delegate void SetControlTextDelegate(String text);

        /// <summary>
        /// From a non-UI thread the call is queued with BeginInvoke and returns before the label
        /// changes; on the UI thread the text is set directly.
        /// </summary>
        private void SetStatus(string text)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetControlTextDelegate(SetStatus), new Object[] { text });
            }
            else
            {
                // Update repaints the label at once, so the text shows before any blocking work
                // that follows on the UI thread.
                this.lblConnectionStatusAdd.Text = text;
                // workaround for happy Windows 8
                this.lblConnectionStatusAdd.Update();
            }
        }

        private void ClearStatus()
        {
        }

        /// <summary>
        /// Liest die server.ini des MVZ-Hauptstandortes ein
        /// </summary>
        private void ReadServerIni()
        {
            // Must run before RefreshControls, because IsMVZPort returns false while mServerIni is
            // null.
            mServerIni = BaseIni.ReadFromFile<ServerIni>(this.ServerIniPath);
        }

        /// <summary>
        /// Setzt die Activierungen für die Steuerelemente im Formular.
        /// </summary>
        private void RefreshControls()
        {
            // default option
            this.LizenzOk = true;

            // Baseline states for the connect buttons; the branches below override them.
            this.btnConnectAddMvz.Enabled = !this.mIsConnectedPraxisAdd && !this.mEditMVZ;
            this.btnDisconnectAddMvz.Enabled = this.mIsConnectedPraxisAdd || this.mEditMVZ;

            // Both start disabled; only the connected branch re-enables Add, and no branch here
            // enables Remove.
            this.btnRemoveFromMVZ.Enabled = false;
            this.btnAddToMvz.Enabled = false;

            // Practice and MVZ both connected.
            if (mIsConnectedPraxisAdd && mIsConnectedMVZ)
            {
                SetStatus("Verbunden");
                this.grpServiceAdd.Enabled = true;
                this.btnConnectAddMvz.Enabled = false;
                this.btnDisconnectAddMvz.Enabled = true;

                this.btnDisconnectAddMvz.BackColor = System.Drawing.Color.Red;
                // Add needs all four: the practice is not yet assigned, the logo is not being
                // edited, the MVZ licence is present, and the port is not the main site's own.
                this.btnAddToMvz.Enabled = !mPraxisToAddBereitsZugeordnet && !this.mEditLogo && this.HasMVZLicense && !this.IsMVZPort;
                this.btnLoadPicture.Enabled = this.HasMVZLicense && !this.IsMVZPort;
                // Same file name that button1_Click writes, so a logo chosen earlier appears again
                // on reconnect.
                string logo = Path.Combine(this.AppPath, string.Format("{0}.jpg", this.mPraxisToAdd.PraxisName));
                if (File.Exists(logo))
                {
                    this.pictureBox1.Load(logo);
                }
            }
            else if (mIsConnectedMVZ && mEditMVZ)
            {
                mIsConnectedMVZ = true;
                this.btnConnectAddMvz.Enabled = false;
                this.btnDisconnectAddMvz.Enabled = false;
                this.btnAddToMvz.Enabled = false;
                this.txtServerADD.Enabled = false;
                this.cmbIPAdd.Enabled = false;
                this.txtPortAdd.Enabled = false;
                this.txtPrName.Text = mMVZinfo.PraxisName;
                this.txtStrasse.Text = mMVZPraxis.Strasse;
                this.txtServiceName.Text = mMVZPraxis.PraxisName;
                this.txtTelefon.Text = mMVZPraxis.Telefon;
                this.txtOrt.Text = MVZOrt.OrtName;
                this.txtemail.Text = mMVZPraxis.email;
                this.txtPortAdd.Text = mMVZinfo.Port.ToString();
                
                // In this mode the button is labelled for saving; button1_Click saves when
                // EditPraxis is set.
                this.btnLoadPicture.Text = "Save";
            }
            else
            {
                // Not connected: clears all fields including the port, so IsValidInput rejects a
                // connect until a port is entered again.
                this.btnDisconnectAddMvz.BackColor = System.Drawing.SystemColors.Control;
                SetStatus("Nicht verbunden");
                this.txtStrasse.Text = "";
                this.txtPrName.Text = "";
                this.txtServiceName.Text = "";
                this.txtTelefon.Text = "";
                this.txtOrt.Text = "";
                this.txtemail.Text = "";
                this.txtPortAdd.Text = "";
                // The connection group stays usable as long as the MVZ connection exists.
                this.grpServiceAdd.Enabled = this.mIsConnectedMVZ && this.LizenzOk;
                
                this.btnLoadPicture.Enabled = false;
                this.pictureBox1.Image = null;
            }

            // Whether the practice fields can be edited depends only on mEditPraxis, whichever
            // branch ran above.
            this.txtPrName.Enabled = this.mEditPraxis;
            this.txtServiceName.Enabled = this.mEditPraxis;
            this.txtStrasse.Enabled = this.mEditPraxis;
            this.txtOrt.Enabled = this.mEditPraxis;
            this.txtTelefon.Enabled = this.mEditPraxis;
            this.txtemail.Enabled = this.mEditPraxis;
        }

        /// <summary>
        /// Trennt die Verbindung zum Server
        /// </summary>
        private void DisconnectPraxisAdd()
        {
            try
            {
                // The flag takes Disconnect's return value directly, and the controls refresh to
                // match it.
                this.mIsConnectedPraxisAdd = this.mCommunicatorMVZAdd.Disconnect();
                this.RefreshControls();
            }
            catch (Exception ex)
            {
                // On an exception the flag keeps its old value and the controls are not refreshed.
                MessageBox.Show(this, ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Setzt die IP-Adressen für den Hostnamen in der Com_Box
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="serverName"></param>
        private void FillIPCombo(ComboBox cmb, string serverName)
        {
            // Replaces the list with the host's addresses and selects the first one so IPPort has
            // an IP; if none resolve, the combo stays empty with nothing selected.
            List<IPAddress> ips = IPWandler.Hostname_zu_IP(serverName);
            cmb.Items.Clear();
            foreach (System.Net.IPAddress ip in ips)
            {
                cmb.Items.Add(ip.ToString());
            }
            if (cmb.Items.Count > 0)
            {
                cmb.SelectedIndex = 0;
            }
        }
        private void AppendStatus(string line)
        {
            // Adds CRLF to a non-empty line that lacks it; null or empty lines are left as they
            // are.
            if (!string.IsNullOrEmpty(line) && !line.EndsWith("\r\n"))
            {
                line += "\r\n";
            }
        }

        private void ShowServerResponse(de.syriRia.Net.ServerResponse response, string anforderung)
        {
            // An invalid response reports only its Error text.
            if (!response.IsValid)
            {
                AppendStatus(response.Error);
                return;
            }

            AppendStatus(string.Format("Status: {0}", response.Status.ToString()));
            AppendStatus(string.Format("Type: {0}", response.Type.ToString()));

            // A Single response carries its text in Items[0]; any other type is reported as a
            // count followed by one line per item.
            if (response.Type == de.syriRia.Net.ResponseType.Single)
            {
                AppendStatus(string.Format("Text: {0}", response.Items[0]));
            }
            else
            {
                Int32 count = response.Items.Count();
                AppendStatus(string.Format("Anzahl: {0}", count));

                mMyMasterDatabase = new ixdaLor.claaTerminvergabe();

                foreach (string item in response.Items)
                {

                    String zeile;
                    // The request name is compared in upper case, so "currentPatients" also
                    // matches.
                    if (anforderung.ToUpper()=="CURRENTPATIENTS")
                    {
                        // zB. für CURRENTPATIENTS wird ein XML gesendet
                        this.mclPatient = new ixdaLor.clPatient();

                        // deserialisiere response zu mPatient
                        Object outpatient = this.mclPatient;
                        string xml = item;
                        // Each item is an XML clPatient; the line shows the patient name and first
                        // name.
                        this.mMyMasterDatabase.WandleXMLStringInObject(ref xml, ref outpatient);
                        this.mclPatient = outpatient as ixdaLor.clPatient;

                        zeile = string.Format("{0} {1}",
                            this.mclPatient.PatName, this.mclPatient.Vorname);

                    }
                    else
                    {
                        // zB. für ALLUSERS wird eine Zeile pro User gesendet
                        zeile = item;
                    }
                    AppendStatus(zeile);
                }
            }
        }

        private void SetzeLizenz(string mLizenz)
        {
        }

        /// <summary>
        /// Speichert den Ort und die Praxis
        /// </summary>
        /// <param name="praxis"></param>
        /// <param name="ort"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        private Boolean SavePraxis(ixdaLor.clPraxisNeu praxis, ixdaLor.clOrt ort, ref string msg)
        {
            // SaveOrt runs first; the practice is sent only when it returns true.
            System.Exception myException = null;
            Boolean result = false;
            try
            {
                result = this.SaveOrt(ort);

                if (result)
                {
                    // Copies the text box values into mMVZPraxis, which is the object serialized
                    // and sent below.
                    this.mMVZPraxis.PraxisName = this.txtServiceName.Text;
                    this.mMVZPraxis.Strasse = this.txtStrasse.Text;
                    this.mMVZPraxis.Telefon = this.txtTelefon.Text;
                    this.mMVZPraxis.email = this.txtemail.Text;
                    
                    Object outpatient = this.mMVZPraxis;
                    Boolean xmlOption = true;
                    String outxml = this.mMyMasterDatabase.WandleObjectInXMLString(ref outpatient, ref xmlOption);
                    // SendAndReceive reports failure through myException; in that case result
                    // becomes false and msg holds its message.
                    this.mCommunicatorMVZ.SendAndReceive(out myException, "SPEICHEREPRAXIS", outxml, "-1");
                    if (myException != null)
                    {
                        result = false;
                        msg = myException.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown here are logged and put in msg, and result keeps the value it
                // had when the exception occurred.
                Verboser.WriteLineError("frmPraxis.SavePraxis " + ex.Message);
                msg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Speichert in erster Linie den Orte
        /// </summary>
        /// <param name="ort"></param>
        /// <returns></returns>
        private Boolean SaveOrt(ixdaLor.clOrt ort)
        {
            // Looks up places by the postal code of ort; each candidate is then compared with
            // MVZOrt, not with ort.
            de.syriRia.Net.ServerResponse response;
            System.Exception myException;
            Boolean result = true;
            Boolean found = false;

            try
            {
                // Orte zur Postleitzahl vom MVZ-Service holen

                response = this.mCommunicatorMVZ.SendAndReceive(out myException, "OrtPLZ", ort.Postleitzahl, "10", "", "-1");

                // When the lookup fails, nothing is saved and the method still returns result.
                if (myException == null)
                {
                    ixdaLor.clOrt mNeuerOrt = new ixdaLor.clOrt();
                    int j;
                    Object outOrt = mNeuerOrt;
                    string str;
                    ixdaLor.clOrt mNeuerOrtMVZ;
                    ixdaLor.clOrt mOrt;
                    // Each item is deserialized into the same outOrt object and compared on postal
                    // code plus the name ignoring case, e.g. "Musterstadt" matches "MUSTERSTADT";
                    // the first match ends the search.
                    for (j = 0; j < response.Items.Count(); j++)
                    {
                        str = response.Items[j];
                        this.mMyMasterDatabase.WandleXMLStringInObject(ref str, ref outOrt);
                        mNeuerOrt = outOrt as ixdaLor.clOrt;
                        if (mNeuerOrt.Postleitzahl == this.MVZOrt.Postleitzahl && mNeuerOrt.OrtName.ToUpper() == this.MVZOrt.OrtName.ToUpper())
                        {
                            mNeuerOrtMVZ = this.MVZOrt;
                            // Matched place: CopyOrt is called with MVZOrt and the place found on
                            // the service.
                            this.mMyMasterDatabase.CopyOrt(ref mNeuerOrtMVZ, ref mNeuerOrt);
                            found = true;
                            break;
                        }
                    }
                    // No match: MVZOrt is serialized and saved with SpeichereOrt, and Items[0] of
                    // the reply is read back as the stored place.
                    if (found == false)
                    {
                        Object ortObject = MVZOrt;
                        Boolean xmlOption = true;
                        String outXML = this.mMyMasterDatabase.WandleObjectInXMLString(ref ortObject, ref xmlOption);
                        response = this.mCommunicatorMVZ.SendAndReceive(out myException, "SpeichereOrt", outXML, "-1");
                        if (myException == null)
                        {
                            // save ort
                            string ortXML = response.Items[0];
                            this.mMyMasterDatabase.WandleXMLStringInObject(ref ortXML, ref ortObject);
                            mOrt = ortObject as ixdaLor.clOrt;
                            mNeuerOrtMVZ = this.MVZOrt;
                            this.mMyMasterDatabase.CopyOrt(ref mNeuerOrtMVZ, ref mOrt);
                        }
                        else
                        {
                            // The save failure is only shown to the user; result is not changed
                            // here.
                            System.Windows.Forms.MessageBox.Show(this, "Add PraxistoMVZ Ort Speichern.\r\n" + myException.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Verboser.WriteLineError("frmPraxis.SaveOrt - " + ex.Message);
            }

            return result;
        }
        #region MVZ-Event handlers

        /// <summary>
        /// Wrappers and converter are created before any connection or save can use them; the
        /// progress handler is hooked before any logo upload.
        /// </summary>
        private void frmPraxis_Load(object sender, EventArgs e)
        {
            this.mPraxisAction = EnumPraxisAction.NoAction;
            this.mCommunicatorPraxis = new de.syriRia.Net.CommunicationWrapper();
            this.mCommunicatorMVZ = new de.syriRia.Net.CommunicationWrapper();
            this.mCommunicatorMVZ.FileTransferProgress += new EventHandler<de.syriRia.Net.FileTransferProgressEventArgs>(mCommunicatorMVZ_FileTransferProgress);
            this.mCommunicatorMVZAdd = new de.syriRia.Net.CommunicationWrapper();
            this.mMyMasterDatabase = new ixdaLor.claaTerminvergabe();
            
            mPictureChanged = false;
            //Datenbankinstanz
            myLib = new garviLin.DBFORMAT();
            // ReadServerIni runs before RefreshControls so IsMVZPort can compare against the ini
            // port.
            this.ConnectMVZ();
            this.ClearStatus();
            this.ReadServerIni();
            if (this.mEditMVZ == true)
            {
                // In MVZ edit mode the port box is seeded from MvzPort before the first refresh.
                this.txtPortAdd.Text = mMvzPort.ToString();
            }
            this.RefreshControls();
            // The server name and its IP list are filled after RefreshControls, so they survive
            // the field clearing in its not-connected branch.
            this.txtServerADD.Text = this.mMvzServer;
            this.FillIPCombo(this.cmbIPAdd, this.txtServerADD.Text);
        }

        private void mCommunicatorMVZ_FileTransferProgress(object sender, de.syriRia.Net.FileTransferProgressEventArgs e)
        {
            // Only a successful transfer is handled; other statuses leave PraxisAction unchanged.
            switch (e.Status)
            {
                case de.syriRia.Net.FileTransferProgressEventArgs.StatusConstants.Success:
                    this.mPraxisAction = EnumPraxisAction.SaveLogo;
                    break;
            }
        }

        private void btnConnectAddMvz_Click(object sender, EventArgs e)
        {
            string msgText = "";
            string msgCaption = "";
            // Invalid input leaves its message in msgText, which is shown below.
            if (this.IsValidInput(ref msgText))
            {
                Exception error;

                if (this.ConnectPraxisAddtoMvz(out error))
                {
                    // A connection without the MVZ licence is reported, naming the practice when
                    // mPraxisToAdd is set and otherwise its IP:Port.
                    if (this.HasMVZLicense==false)
                    {
                        string Praxis = this.IPPort;
                        if (this.mPraxisToAdd != null)
                        {
                            Praxis = this.mPraxisToAdd.PraxisName;
                        }
                        msgText = string.Format("Die Praxis {0} ist nicht als MVZ Praxis lizenziert.", Praxis);
                        msgCaption = "Praxis ist nicht als MVZ Praxis lizenziert.";
                    }
                }
                else
                {
                    msgCaption = "Die Praxis ist nicht erreichbar.";
                    // A null error means the practice was not reachable; otherwise the exception
                    // text is shown with IP:Port.
                    if (error == null)
                    {
                        msgText = string.Format("Die Praxis {0} ist nicht erreichbar.", this.IPPort);
                    }
                    else
                    {
                        msgText = string.Format("Beim Verbinden mit Praxis {0} ist ein Problem aufgetreten:\r\n\r\n{1}",
                            this.IPPort, error.Message);
                    }
                }
            }

            // A licensed, successful connect leaves msgText empty, so no status or box is shown.
            if (!string.IsNullOrEmpty(msgText))
            {
                this.SetStatus(msgCaption);
                MessageBox.Show(this, msgText, "Hinzufügen einer Praxis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Checked in order, each failure returning at once: empty text; not an unsigned integer
        /// (so "-1" or "abc" fails); 0 or above 65535. E.g. "70000" fails the range check and
        /// "5101" passes.
        /// </summary>
        private Boolean IsValidInput(ref string errMsg)
        {
            errMsg = "";

            if (this.txtPortAdd.Text == "")
            {
                errMsg = "Bitte geben Sie den Port ein.";
            }

            if (errMsg != "")
            {
                return false;
            }

            UInt32 port;
            if (!UInt32.TryParse(this.txtPortAdd.Text, out port))
            {
                errMsg = "Bitte geben Sie einen gültigen Port ein.";
            }
            if (errMsg != "")
            {
                return false;
            }

            if ((port == 0) || (port > 65535))
            {
                errMsg = "Der Port muss zwischen 0 und 65536 liegen.";
            }

            return errMsg == "";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string myError = "";

            try
            {
                // With EditPraxis the button saves the main site's practice; otherwise it picks,
                // copies and uploads a logo.
                if (EditPraxis)
                {
                    this.SavePraxis(this.mMVZPraxis, this.MVZOrt, ref myError);
                }
                else
                {
                    if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        this.mPraxisLogo = openFileDialog1.FileName;
                        pictureBox1.Load(this.mPraxisLogo);
                        // The copy overwrites any earlier "<PraxisName>.jpg" in AppPath, where
                        // RefreshControls looks for it.
                        File.Copy(this.mPraxisLogo, Path.Combine(this.mAppPath, string.Format("{0}.jpg", this.mPraxisToAdd.PraxisName)), true);
                        // Upload goes over the MVZ wrapper in blocks of mBlockSize; a Success
                        // progress event then sets PraxisAction to SaveLogo.
                        this.mCommunicatorMVZ.UploadPraxisLogo(this.mPraxisLogo, this.mPraxisToAdd.PraxisName, this.mBlockSize);
                        this.mPictureChanged = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors, including a cancelled copy or upload, are written to the trace and the
                // error log; the user sees no message.
                var message = string.Format("ShoPraxisInfoForm() Error: {0}", ex.Message);
                Trace.WriteLine("MEDORG: " + message);
                Verboser.WriteLineError(message);
            }
        }

        private static string PrepareForFilename(string f)
        {
            // Removes each of \ / : * ? " < > | from the text, e.g. "A/B:C" gives "ABC".
            return f.Replace(@"\", "").Replace("/", "")
                .Replace(":", "").Replace("*", "")
                .Replace("?", "").Replace(@"""", "")
                .Replace("<", "").Replace(">", "")
                .Replace("|", "");
        }

        private void btnRemoveFromMVZ_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult OK, so a modal caller gets OK after the
            // form closes.
            this.DeleteMVZPraxis();
            this.Close();
        }

        private void btnAddToMvz_Click(object sender, EventArgs e)
        {
            // This button also carries DialogResult OK in the designer.
            this.AddPraxisToMvz();
            // close dialog with OK
            this.Close();
        }

        private void btnDisconnectAddMvz_Click(object sender, EventArgs e)
        {
            this.DisconnectPraxisAdd();
        }

        private void txtServerADD_Leave(object sender, EventArgs e)
        {
            // Only a non-empty server name refreshes the list, so clearing the box keeps the
            // previous addresses.
            if (this.txtServerADD.Text != "")
            {
                this.FillIPCombo(this.cmbIPAdd, this.txtServerADD.Text);
            }
        }
        #endregion

        private void frmPraxis_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.mCommunicatorPraxis != null)
            {
                this.mCommunicatorPraxis.Disconnect();
            }

            if (this.mCommunicatorMVZ != null)
            {
                // The handler is removed before disconnecting, so the wrapper holds no reference
                // to the closed form.
                this.mCommunicatorMVZ.FileTransferProgress -= this.mCommunicatorMVZ_FileTransferProgress;
                this.mCommunicatorMVZ.Disconnect();
            }

            if (this.mCommunicatorMVZAdd != null)
            {
                this.mCommunicatorMVZAdd.Disconnect();
            }

            // Clearing the references after disconnecting means a later call that uses a wrapper
            // finds it null.
            mCommunicatorPraxis = null;
            mCommunicatorMVZ = null;
            mCommunicatorMVZAdd = null;
        }
    }
}
