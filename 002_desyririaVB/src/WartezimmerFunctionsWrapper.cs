/*
 * Exposes the waiting-room window to COM hosts and relays the window's events as COM-visible
 * events. ShowWartezimmer creates a WinForms window on first call and only activates it
 * afterwards, attaching forwarding handlers before Init and Show. Each form event is converted
 * into a flat delegate call with plain ints and strings, and printing joins ids into '#'-separated
 * strings. When the form reports closing, Closed is raised and the field is cleared, so the next
 * Show call builds a new window. Other members pass straight through to HTTP calls, settings
 * persistence or the waiting-room setup dialog.
 */
using de.syriria.VB.WartebereicheAnlegen;
using de.syriria.VB.WartezimmerClasses;
using de.syriria.VB.WartezimmerControl.DataLayer;
using de.syriria.VB.WartezimmerControl.View;
using de.syriria.VB.WartezimmerControl.Event_Args;
using de.syriria.VB.WartezmmerTEST;
using de.syriRia.Settings;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace de.syriria.VB
{
    /// <summary>
    /// The fixed Guid gives COM clients a stable class identity; ComSourceInterfaces publishes the
    /// events below through IWartezimmerEvents.
    /// </summary>
    [Guid("591CD1D6-B89A-46EC-9610-C132A3DB6F54")]
    [ComSourceInterfaces(typeof(IWartezimmerEvents))]
    public class WartezimmerFunctionsWrapper
    {
        /// <summary>
        /// Null whenever no WinForms window is open; IsNothing, Show, Close and the state
        /// properties all depend on this field.
        /// </summary>
        private frmWartebereicheWinForm mFrmWartebereiche = null;
        /// <summary>
        /// Set only by ShowWartezimmerWpf, which attaches this object's handlers directly to it.
        /// </summary>
        private frmWartebereiche mFrmWartebereicheWpf = null;

        /// <summary>
        /// Directory used to load and reset settings and passed to the window's Init; it should be
        /// set before those calls.
        /// </summary>
        private string mUserDir;
        public string UserDir
        {
            set { this.mUserDir = value; }
            get { return this.mUserDir; }
        }

        /// <summary>
        /// Delegate types are hidden from COM; hosts see only the events declared with them.
        /// </summary>
        [ComVisible(false)]
        public delegate void EditAppointmentNoteHandler(int belTermineMasterId);

        [ComVisible(false)]
        public delegate void AdditionalAppointmentForPatientHandler(int patientId, int belegteTerminId, bool f9Click);

        [ComVisible(false)]
        public delegate void AppointmentDoubleClickHandler(string belegteTerminKey);

        [ComVisible(false)]
        public delegate void PrintWartezimmerListHandler(string sWartebereichName, string sBelTermineIds, string sOrderedTermineKeys, int lCount, WartezimmerFilter eFilter);

        [ComVisible(false)]
        public delegate void RaumWechselHandler(RaumWechselData data);

        [ComVisible(false)]
        public delegate void LaWellHitPanelAufrufHandler(int patId);

        [ComVisible(false)]
        public delegate void HiTPANELDirektAufrufHandler(int patId, int raumId);

        [ComVisible(false)]
        public delegate void ClosedHandler(WartezimmerSessionSettings settings);

        public event EditAppointmentNoteHandler EditAppointmentNote;
        public event AdditionalAppointmentForPatientHandler AdditionalAppointmentForPatient;
        public event AppointmentDoubleClickHandler AppointmentDoubleClick;
        public event PrintWartezimmerListHandler PrintWartezimmerList;
        public event RaumWechselHandler RaumWechsel;
        public event LaWellHitPanelAufrufHandler LaWellHitPanelAufruf;
        public event HiTPANELDirektAufrufHandler HiTPANELDirektAufruf;
        public event ClosedHandler Closed;

        /// <summary>
        /// Opens a new window only when none exists; otherwise it brings the existing one to the
        /// front.
        /// </summary>
        public void ShowWartezimmer(IKernelWartebereich kernelWb,
                                    WebServiceSettings webSettings,
                                    WartezimmerSettings wartezimmerSettings,
                                    WartezimmerSessionSettings sessionSettings,
                                    ETerminalLicenceType availableLicences)
        {
            try
            {
                if (IsNothing)
                {
                     TEST2.WartebereicheAnzeigenLetItFailIf();

                    mFrmWartebereiche = new frmWartebereicheWinForm();

                    // Forwarding handlers are attached before Init and Show, so they are in place
                    // before the window starts working.
                    RegisterEvents();

                    mFrmWartebereiche.Init(kernelWb, webSettings, wartezimmerSettings, sessionSettings, availableLicences, UserDir);

                    mFrmWartebereiche.Show();
                }
                else
                {
                    this.Show();
                }
            }
            catch
            {
                if (mFrmWartebereiche != null)
                    CloseWartezimmer();

                throw;
            }
        }

        /// <summary>
        /// Same flow as ShowWartezimmer, but uses the WPF window and attaches the handlers inline.
        /// </summary>
        public void ShowWartezimmerWpf(IKernelWartebereich kernelWb,
                                   WebServiceSettings webSettings,
                                   WartezimmerSettings wartezimmerSettings,
                                   WartezimmerSessionSettings sessionSettings,
                                   ETerminalLicenceType availableLicences)
        {
            try
            {
                if (IsNothing)
                {
                    TEST2.WartebereicheAnzeigenLetItFailIf();

                    mFrmWartebereicheWpf = new frmWartebereiche();

                    mFrmWartebereicheWpf.WartezimmerOnClosed += MFrmWartebereiche_WartezimmerOnClosed;
                    mFrmWartebereicheWpf.EditAppointmentNote += MFrmWartebereiche_EditAppointmentNote;
                    mFrmWartebereicheWpf.AdditionalAppointmentForPatient += MFrmWartebereiche_AdditionalAppointmentForPatient;
                    mFrmWartebereicheWpf.AppointmentDoubleClick += MFrmWartebereiche_AppointmentDoubleClick;
                    mFrmWartebereicheWpf.PrintWartezimmerList += MFrmWartebereiche_PrintWartezimmerList;
                    mFrmWartebereicheWpf.RaumWechsel += MFrmWartebereiche_RaumWechsel;
                    mFrmWartebereicheWpf.LaWellHitPanelAufruf += MFrmWartebereiche_LaWellHitPanelAufruf;
                    mFrmWartebereicheWpf.HiTPANELDirektAufruf += MFrmWartebereiche_HiTPANELDirektAufruf;

                    mFrmWartebereicheWpf.Init(kernelWb, webSettings, wartezimmerSettings, sessionSettings, availableLicences, UserDir);

                    mFrmWartebereicheWpf.Show();
                }
                else
                {
                    this.Show();
                }
            }
            catch
            {
                if (mFrmWartebereiche != null)
                    CloseWartezimmer();

                throw;
            }
        }

        /// <summary>
        /// Assumes a WinForms window exists; the Show methods call it only when IsNothing is false.
        /// </summary>
        public void Show()
        {
            this.mFrmWartebereiche.Activate();
        }

        /// <summary>
        /// Handlers are detached before Close, so events the form raises while closing, including
        /// the close notification, do not reach the host.
        /// </summary>
        public void CloseWartezimmer()
        {
            this.UnregisterEvents();
           this.mFrmWartebereiche.Close();
            this.mFrmWartebereiche = null;
        }

        public bool IsNothing
        {
            get
            {
                return mFrmWartebereiche == null;
            }
        }

        /// <summary>
        /// Requires an open window and asks it to reload the room currently shown.
        /// </summary>
        public void UpdateWartezimmer()
        {
            this.mFrmWartebereiche.UpdateAngezeigtenWartebereich();
        }

        /// <summary>
        /// Always returns -1.
        /// </summary>
        public int MaxAnzTermine
        {
            get
            {
                return -1;
            }
        }

        public void EnableControls(bool enabled)
        {
        }

        /// <summary>
        /// Like the other window-state members, this reads the form directly and therefore needs an
        /// open window.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return mFrmWartebereiche.Visible;
            }
        }

        //Only set to True who is coming from Extras
        public bool ResetFromExtras
        {
            get;
            set;
        } 

        public bool IsMinimized
        {
            get
            {
                return mFrmWartebereiche.WindowState == FormWindowState.Minimized;
            }
        }

        public void SetWindowStateNormal()
        {
            mFrmWartebereiche.WindowState = FormWindowState.Normal;
        }

        public void Hide()
        {
            mFrmWartebereiche.Hide();
        }

        public void MoveForm()
        {

        }

        /// <summary>
        /// Opens the setup view for waiting areas; the third argument is passed as null.
        /// </summary>
        public void ShowWartebereicheUebersicht(IKernelWartebereich kernelWb,
                                                WebServiceSettings webSettings)
        {
            WartebereicheAnlegenFunctions.ShowWartebereicheUebersicht(kernelWb, webSettings, null);
        }

        public void AnkunftBestätigen(WebServiceSettings webSettings,
                                      int belegteTermineId)
        {
            // Arrival is always confirmed with the SmartTV call mode.
            HttpClientCalls.AnkunftBestätigen(webSettings, belegteTermineId, AufrufModus.SmartTV);
        }

        public void Patientenaufruf(WebServiceSettings webSettings,
                                    int belegteTermineID)
        {
            HttpClientCalls.Patientenaufruf(webSettings, belegteTermineID);
        }

        public void PatientenaufrufSMS(WebServiceSettings webSettings,
                                       int belegteTermineID)
        {
            HttpClientCalls.PatientenaufrufSMS(webSettings, belegteTermineID);
        }

        /// <summary>
        /// skipConfirmArrival defaults to false and is passed through unchanged to the HTTP call.
        /// </summary>
        public void BehandlungBeginnen(WebServiceSettings webSettings,
                                       int belegteTermineID,
                                       bool skipConfirmArrival = false)
        {
            HttpClientCalls.BehandlungBeginnen(webSettings, belegteTermineID, skipConfirmArrival);
        }

        public void BehandlungBeenden(WebServiceSettings webSettings,
                                      int belegteTermineID)
        {
            HttpClientCalls.BehandlungBeenden(webSettings, belegteTermineID);
        }

        public void BehandlungAbbrechen(WebServiceSettings webSettings,
                                        int belegteTermineID)
        {
            HttpClientCalls.BehandlungAbbrechen(webSettings, belegteTermineID);
        }

        public WartezimmerSettings LoadSettings()
        {
            // Loads the stored settings from UserDir, or defaults if none can be loaded.
            return WartezimmerSettings.LoadOrDefault(UserDir);
        }

        public void ResetSettings()
        {
            WartezimmerSettings.Reset(UserDir);
        }

        /// <summary>
        /// Opens the WinForms window against an in-memory kernel with default web and session
        /// settings, with all four licence flags combined.
        /// </summary>
        public void ShowMockWartezimmer()
        {
            WartezimmerSettings wartezimmerSettings = this.LoadSettings();
            WebServiceSettings webServiceSettings = new WebServiceSettings();
            WartezimmerSessionSettings sessionSettigns = new WartezimmerSessionSettings();
            IKernelWartebereich kernelWb = new KernelWbMock();
            ShowWartezimmer(kernelWb, webServiceSettings,
                                  wartezimmerSettings, sessionSettigns,
                                  ETerminalLicenceType.ETerminal | ETerminalLicenceType.ETerminalSmartTVAufruf | ETerminalLicenceType.ETerminalSMSAufruf | ETerminalLicenceType.Wartebereich);
        }

        /// <summary>
        /// Must stay symmetric with UnregisterEvents; a handler added here but not removed there
        /// would still be attached after CloseWartezimmer.
        /// </summary>
        private void RegisterEvents()
        {
            this.mFrmWartebereiche.WartezimmerOnClosed += MFrmWartebereiche_WartezimmerOnClosed;
            this.mFrmWartebereiche.EditAppointmentNote += MFrmWartebereiche_EditAppointmentNote;
            mFrmWartebereiche.AdditionalAppointmentForPatient += MFrmWartebereiche_AdditionalAppointmentForPatient;
            this.mFrmWartebereiche.AppointmentDoubleClick += MFrmWartebereiche_AppointmentDoubleClick;
            this.mFrmWartebereiche.PrintWartezimmerList += MFrmWartebereiche_PrintWartezimmerList;
            this.mFrmWartebereiche.RaumWechsel += MFrmWartebereiche_RaumWechsel;
            this.mFrmWartebereiche.LaWellHitPanelAufruf += MFrmWartebereiche_LaWellHitPanelAufruf;
            this.mFrmWartebereiche.HiTPANELDirektAufruf += MFrmWartebereiche_HiTPANELDirektAufruf;
        }

        private void UnregisterEvents()
        {
            this.mFrmWartebereiche.WartezimmerOnClosed -= MFrmWartebereiche_WartezimmerOnClosed;
            this.mFrmWartebereiche.EditAppointmentNote -= MFrmWartebereiche_EditAppointmentNote;
            mFrmWartebereiche.AdditionalAppointmentForPatient -= MFrmWartebereiche_AdditionalAppointmentForPatient;
            this.mFrmWartebereiche.AppointmentDoubleClick -= MFrmWartebereiche_AppointmentDoubleClick;
            this.mFrmWartebereiche.PrintWartezimmerList -= MFrmWartebereiche_PrintWartezimmerList;
            this.mFrmWartebereiche.RaumWechsel -= MFrmWartebereiche_RaumWechsel;
            this.mFrmWartebereiche.LaWellHitPanelAufruf -= MFrmWartebereiche_LaWellHitPanelAufruf;
            this.mFrmWartebereiche.HiTPANELDirektAufruf -= MFrmWartebereiche_HiTPANELDirektAufruf;
        }

        #region Ereignisse
        private void MFrmWartebereiche_EditAppointmentNote(object sender, EditAppointmentNoteEventArgs e)
        {
            this.EditAppointmentNote?.Invoke(e.BelTermineMasterId);
        }

        private void MFrmWartebereiche_AdditionalAppointmentForPatient(object sender, AdditionalAppointmentForPatientEventArgs e)
        {
            this.AdditionalAppointmentForPatient?.Invoke(e.PatId, e.BelegteTerminId, e.F9Click);
        }

        private void MFrmWartebereiche_AppointmentDoubleClick(object sender, AppointmentDoubleClickEventArgs e)
        {
            // The host receives the appointment id prefixed with T, for example id 42 becomes
            // "T42".
            this.AppointmentDoubleClick?.Invoke(string.Format("T{0}", e.BelegteTerminId));
        }

        /// <summary>
        /// Builds two parallel lists from the item ids. For ids 5, 7, 9 this gives "5#7#9",
        /// "T5#T7#T9" and a count of 3; with no items both strings are empty and the count is 0.
        /// </summary>
        private void MFrmWartebereiche_PrintWartezimmerList(object sender, PrintWartezimmerListEventArg e)
        {
            int[] intList = e.Items.Select(i => i.BelegteTermineID).ToArray();
            string strIds = String.Join("#", intList);
            string keyList = "";

            for (int i = 0; i < intList.Length; i++)
            {
                keyList += (i == 0 ? "" : "#") + $"T{intList[i]}";
            }
            this.PrintWartezimmerList?.Invoke(e.WartebereichName, strIds, keyList, intList.Length, e.Filter);
        }

        private void MFrmWartebereiche_RaumWechsel(object sender, RaumWechselEventArgs e)
        {
            this.RaumWechsel?.Invoke(e.Data);
        }

        /// <summary>
        /// Raises Closed with the session settings first, then clears the field so that IsNothing
        /// becomes true and the next Show creates a new window.
        /// </summary>
        private void MFrmWartebereiche_WartezimmerOnClosed(object sender, WartezimmerOnCloseEventArgs e)
        {
            this.Closed?.Invoke(e.SessionSettings);

            mFrmWartebereiche = null;
        }

        private void MFrmWartebereiche_LaWellHitPanelAufruf(object sender, LaWellHitPanelAufrufEventArgs e)
        {
            this.LaWellHitPanelAufruf?.Invoke(e.PatId);
        }

        private void MFrmWartebereiche_HiTPANELDirektAufruf(object sender, HiTPANELDirektAufrufEventArgs e)
        {
            this.HiTPANELDirektAufruf?.Invoke(e.PatId, e.RaumId);
        }
        #endregion
    }

    /// <summary>
    /// Converts a GDI+ bitmap into a WPF ImageSource.
    /// </summary>
    public static class WPFUtil
    {
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        public static System.Windows.Media.ImageSource CreateImageSource(System.Drawing.Bitmap bmp)
        {
            System.Windows.Media.ImageSource imageSource = null;
            if (bmp != null)
            {
                // GetHbitmap creates a GDI handle owned by the caller; DeleteObject releases it
                // once the BitmapSource has been created from it. A null bitmap yields null.
                var ptr = bmp.GetHbitmap();
                imageSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                                ptr,
                                IntPtr.Zero,
                                System.Windows.Int32Rect.Empty,
                                System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                DeleteObject(ptr);
            }
            return imageSource;
        }
    }
}
