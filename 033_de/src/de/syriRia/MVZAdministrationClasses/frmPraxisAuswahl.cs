/*
 * Shows a fixed-size window listing practices with their number and online state and, in admin
 * mode, opens the practice dialog to add or edit one. Callers fill it through Reset and AddPraxis,
 * report online practices through RefreshPraxisOnline and redraw with RefreshPraxen, which OnLoad
 * also calls. Any thread may make these calls: both lists are guarded by locking mPraxen, and
 * drawing is moved to the UI thread. Each row keeps its PraxisWrapper in Tag, which the edit
 * handler passes to ZeigePraxis.
 */
using de.syriRia.Net;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace de.syriRia.MVZAdministrationClasses
{
    /// <summary>
    /// Auswahl der MVZ-Praxen: listet die übergebenen Praxen mit ihrem Online-Status und öffnet im
    /// Admin-Modus den Praxisdialog (frmPraxis) zum Hinzufügen oder Bearbeiten einer Praxis.
    /// </summary>
    public class frmPraxisAuswahl : Form
    {
        /// <summary>
        /// Holds the practices in the order AddPraxis received them, with no check for duplicates,
        /// and also serves as the lock object for mOnlineGuids.
        /// </summary>
        private readonly List<PraxisWrapper> mPraxen = new List<PraxisWrapper>();
        /// <summary>
        /// A row reads "online" only when its Guid equals one of these exactly, since List.Contains
        /// compares strings ordinally and case-sensitively.
        /// </summary>
        private readonly List<string> mOnlineGuids = new List<string>();
        private ListView lvPraxen;
        private Button btnHinzufuegen;
        private Button btnBearbeiten;
        private Button btnSchliessen;

        /// <summary>
        /// Programmverzeichnis (Logos, server.ini)
        /// </summary>
        public string AppPath { get; set; }

        /// <summary>
        /// Der Dialog läuft im MVZ-Administrationsprogramm, nicht im Front-End.
        /// </summary>
        public bool IsMVZAdminToolOnly { get; set; }

        /// <summary>
        /// Im Admin-Modus können Praxen hinzugefügt und bearbeitet werden.
        /// </summary>
        public bool AdminMode { get; set; }

        public string MVZServer { get; set; }
        public string MvzIP { get; set; }
        public int MVZPort { get; set; }

        public frmPraxisAuswahl()
        {
            this.lvPraxen = new ListView();
            this.lvPraxen.View = View.Details;
            this.lvPraxen.FullRowSelect = true;
            this.lvPraxen.MultiSelect = false;
            this.lvPraxen.HideSelection = false;
            this.lvPraxen.Columns.Add("Praxis", 220);
            this.lvPraxen.Columns.Add("MVZ-Nr.", 70);
            this.lvPraxen.Columns.Add("Status", 80);
            this.lvPraxen.SetBounds(12, 12, 400, 240);
            // Double-clicking a row goes through the edit button's handler, so it does nothing
            // outside admin mode or without a selection.
            this.lvPraxen.DoubleClick += new EventHandler(this.btnBearbeiten_Click);
            this.btnHinzufuegen = this.NeuerButton("Hinzufügen...", 12, new EventHandler(this.btnHinzufuegen_Click));
            this.btnBearbeiten = this.NeuerButton("Bearbeiten...", 122, new EventHandler(this.btnBearbeiten_Click));
            // The close button has no click handler; its DialogResult and the CancelButton
            // assignment make it, and the Escape key, end the dialog when it is shown modally.
            this.btnSchliessen = this.NeuerButton("Schließen", 312, null);
            this.btnSchliessen.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.btnSchliessen;
            this.Controls.Add(this.lvPraxen);
            this.ClientSize = new System.Drawing.Size(424, 300);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MVZ Praxisauswahl";
        }

        /// <summary>
        /// Places every button on one row, 264 pixels from the top and 100 by 24 in size; a null
        /// handler leaves it without a click action.
        /// </summary>
        private Button NeuerButton(string text, int left, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.SetBounds(left, 264, 100, 24);
            if (click != null)
            {
                button.Click += click;
            }
            this.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Leert die Liste der Praxen.
        /// </summary>
        public void Reset()
        {
            // Only the practice list is cleared; the online guids and the displayed rows stay
            // until RefreshPraxisOnline or RefreshPraxen runs.
            lock (mPraxen)
            {
                mPraxen.Clear();
            }
        }

        /// <summary>
        /// Nimmt eine Praxis in die Liste auf; xml ist die MVZPraxis als XML.
        /// </summary>
        public void AddPraxis(int id, int lfdNummer, string guid, string name, string user, string xml, bool zugriffErlaubt)
        {
            // The XML is parsed before the lock is taken, so the lock covers only the Add; nothing
            // is redrawn until RefreshPraxen runs.
            PraxisWrapper praxis = new PraxisWrapper();
            praxis.Id = id;
            praxis.SequenceNumber = lfdNummer;
            praxis.Guid = guid;
            praxis.Name = name;
            praxis.MVZPraxisXml = xml;
            praxis.Zugrifferlaubt = zugriffErlaubt;
            praxis.Praxis = new MVZPraxis();
            praxis.Praxis.FillFromXML(xml);
            lock (mPraxen)
            {
                mPraxen.Add(praxis);
            }
        }

        /// <summary>
        /// Die Praxen in der Liste.
        /// </summary>
        public PraxisWrapper[] Praxen
        {
            get
            {
                lock (mPraxen)
                {
                    // Returns a copy taken under the lock, so the caller can iterate it while
                    // other threads add or clear practices.
                    return mPraxen.ToArray();
                }
            }
        }

        /// <summary>
        /// Merkt sich die Guids der Praxen, die online sind, und zeigt die Liste neu.
        /// </summary>
        public void RefreshPraxisOnline(string[] praxisGuids)
        {
            // Replaces the online set as a whole; a null array leaves it empty, so every practice
            // then shows offline.
            lock (mPraxen)
            {
                mOnlineGuids.Clear();
                if (praxisGuids != null)
                {
                    mOnlineGuids.AddRange(praxisGuids);
                }
            }
            this.RefreshPraxen();
        }

        /// <summary>
        /// Zeigt die Liste neu; aus einem anderen Thread wird an den UI-Thread übergeben.
        /// </summary>
        public void RefreshPraxen()
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke returns at once and the list is rebuilt later on the UI thread, so
                // the caller does not wait for the redraw.
                this.BeginInvoke(new MethodInvoker(this.RefreshPraxen));
                return;
            }
            this.lvPraxen.BeginUpdate();
            // The rows are rebuilt from scratch on each call, so any selection in the list is
            // lost.
            this.lvPraxen.Items.Clear();
            lock (mPraxen)
            {
                foreach (PraxisWrapper praxis in mPraxen)
                {
                    ListViewItem item = new ListViewItem(new string[] { praxis.Name, praxis.SequenceNumber.ToString(),
                        mOnlineGuids.Contains(praxis.Guid) ? "online" : "offline" });
                    item.Tag = praxis;
                    this.lvPraxen.Items.Add(item);
                }
            }
            this.lvPraxen.EndUpdate();
            // The buttons start enabled and get their admin-mode state here on every redraw,
            // including the one OnLoad makes before the form is first shown.
            this.btnHinzufuegen.Enabled = this.AdminMode;
            this.btnBearbeiten.Enabled = this.AdminMode;
        }

        protected override void OnLoad(EventArgs e)
        {
            if (this.IsMVZAdminToolOnly)
            {
                this.Text = "MVZAdministration";
            }
            this.RefreshPraxen();
            base.OnLoad(e);
        }

        /// <summary>
        /// Öffnet den Praxisdialog: ohne Praxis zum Hinzufügen, mit Praxis zum Bearbeiten.
        /// </summary>
        public frmPraxis ZeigePraxis(PraxisWrapper praxis)
        {
            // Only builds the dialog; the caller shows and disposes it. With null it stays in add
            // mode. With a practice it edits, and EditPraxis needs both AdminMode and
            // Zugrifferlaubt: AdminMode true with Zugrifferlaubt false gives EditPraxis false.
            frmPraxis dialog = new frmPraxis();
            dialog.AppPath = this.AppPath;
            dialog.MvzServer = this.MVZServer;
            dialog.MvzIpAdresse = this.MvzIP;
            dialog.MvzPort = this.MVZPort;
            if (praxis != null)
            {
                dialog.EditMVZ = true;
                dialog.EditPraxis = this.AdminMode && praxis.Zugrifferlaubt;
                dialog.SelectedPraxisGuid = praxis.Guid;
                dialog.PraxisToAddXML = praxis.MVZPraxisXml;
            }
            return dialog;
        }

        private void btnHinzufuegen_Click(object sender, EventArgs e)
        {
            // The dialog is disposed once it closes; its result is not read and the list is not
            // redrawn afterwards.
            using (frmPraxis dialog = this.ZeigePraxis(null))
            {
                dialog.ShowDialog(this);
            }
        }

        private void btnBearbeiten_Click(object sender, EventArgs e)
        {
            if (!this.AdminMode || this.lvPraxen.SelectedItems.Count == 0)
            {
                return;
            }
            using (frmPraxis dialog = this.ZeigePraxis((PraxisWrapper)this.lvPraxen.SelectedItems[0].Tag))
            {
                dialog.ShowDialog(this);
            }
        }
    }
}
