/*
 * Windows Forms control that hosts the WPF settings control in an ElementHost and registers itself
 * as an ActiveX control, so a host outside WPF can embed it. Init must run first: it creates the
 * model, loads the stored settings and seeds a new view model from them. The view model's test
 * events are answered through the model. Status events from the model are posted to the UI context
 * before they update the OK flag and the error text. Save and EinstellungenTesten copy the current
 * input into the loaded settings object before passing it on.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using de.syriRia.Net;
using de.syriRia.Settings.TerMed;
using de.syriria.VB.TerMed.DataLayer;
using de.syriria.VB.TerMed.Event_Args;
using de.syriria.VB.TerMed.View;
using de.syriria.VB.TerMed.ViewModel;
using System.Threading;

namespace de.syriria.VB.TerMed
{
  /// <summary>
  /// Windows-Forms-Control für den Wrapper des XAML-Controls
  /// </summary>
  public class ctlTerMedSettingsWrapper : UserControl
  {
    private TerMedAccountSettings mSettings;
    private TerMedSettingsModel mModel;
    /// <summary>
    /// Captured in the constructor, which therefore has to run on the UI thread; Model_Status posts
    /// its updates through it.
    /// </summary>
    private SynchronizationContext mContext;
    private ElementHost elementHost1;
    private ctlTerMedSettings ctlTerMedSettings1;

    private TerMedSettingsViewModel ViewModel { get { return ctlTerMedSettings1.ViewModel; } }

    private IContainer components = null;

    /// <summary>
    /// Konstruktor
    /// </summary>
    public ctlTerMedSettingsWrapper()
    {
      InitializeComponent();
      mContext = SynchronizationContext.Current;
    }

    /// <summary>
    /// Initialisiert das Control
    /// </summary>
    public void Init(ServiceProviderWrapper SPW)
    {
      mModel = new TerMedSettingsModel();
      mModel.Init(SPW);
      mModel.Status += new EventHandler<TerMedStatusFürClientsEventArgs>(Model_Status);
      
      // This one settings object is kept; Save and EinstellungenTesten overwrite its fields from
      // the view model instead of creating a new one.
      mSettings = LoadSetings();
      InitViewModel(mSettings);
    }

    /// <summary>
    /// Posting through the context captured at construction keeps both view-model updates on the UI
    /// thread, whatever thread raises the event; a non-OK status clears the flag and shows the
    /// container's Details, and OK clears the error text.
    /// </summary>
    void Model_Status(object sender, TerMedStatusFürClientsEventArgs e)
    {
      bool settingsOK = e.Container.Status == TerMedStatusFürClients.OK;
      mContext.Post(o => SetSettingsOK(settingsOK), null);
      string settingsError = e.Container.Status == TerMedStatusFürClients.OK ? "" : e.Container.Details;
      mContext.Post(o => SetSettingsError(settingsError), null);
    }

    /// <summary>
    /// Sichert die Einstellungen
    /// </summary>
    public void Save()
    {
      ViewModel.FillSettings(mSettings);
      mModel.Save(mSettings);
    }

    /// <summary>
    /// Eintellungen testen
    /// </summary>
    public void EinstellungenTesten()
    {
      ViewModel.FillSettings(mSettings);
      mModel.EinstellungenTesten(mSettings);
    }

    /// <summary>
    /// Lädt die Einstellungen
    /// </summary>
    /// <returns>Einstellungen</returns>
    private TerMedAccountSettings LoadSetings()
    {
      return mModel.LoadSetings();
    }

    /// <summary>
    /// Initialisiert das XAML-ViewModel
    /// </summary>
    private void InitViewModel(TerMedAccountSettings settings)
    {
      // A new view model is created on each call; only non-empty stored values are decrypted, so
      // empty ones leave UserId and Password null.
      ctlTerMedSettings1.InitViewModel(new TerMedSettingsViewModel());
      if (!string.IsNullOrEmpty(settings.UserIdEncrypted))
        ViewModel.UserId = de.syriRia.Settings.Encryptor.Decrypt(settings.UserIdEncrypted);
      if (!string.IsNullOrEmpty(settings.PasswordEncrypted))
        ViewModel.Password = de.syriRia.Settings.SecureStringExtensions.ToSecureString(de.syriRia.Settings.Encryptor.Decrypt(settings.PasswordEncrypted));
      ViewModel.TimeoutInSekunden = settings.TimeoutInSekunden;
      // Subscribing here links the view model's test command to the model's check and run, using
      // the settings the view model filled.
      ViewModel.CanExecuteTest += new EventHandler<CanExecuteTerMedSettingsTestEventArgs>(ViewModel_CanExecuteTest);
      ViewModel.ExecuteTest += new EventHandler<ExecuteTerMedSettingsTestEventArgs>(ViewModel_ExecuteTest);
    }

    void ViewModel_CanExecuteTest(object sender, CanExecuteTerMedSettingsTestEventArgs e)
    {
      //es müssen alle Felder ausgefüllt sein
      e.CanExecute = mModel.CanExecuteSettingsTest(e.Settings);
    }

    void ViewModel_ExecuteTest(object sender, ExecuteTerMedSettingsTestEventArgs e)
    {
      // Clears the previous result before the model reports a new status through Model_Status.
      SetSettingsOK(false);
      SetSettingsError("");
      mModel.ExecuteSettingsTest(e.Settings);
    }

    private void SetSettingsOK(bool ok)
    {
      ViewModel.SettingsOK = ok;
    }
    
    private void SetSettingsError(string error)
    {
      ViewModel.SettingsError = error;
    }

    /// <summary>
    /// Called during COM registration through the ComRegisterFunction attribute and passed on to
    /// ActiveXCtrlHelper; EditorBrowsable hides it from IntelliSense.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [ComRegisterFunction]
    public static void Register(Type t)
    {
      ActiveXCtrlHelper.RegasmRegisterControl(t);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [ComUnregisterFunction]
    public static void Unregister(Type t)
    {
      ActiveXCtrlHelper.RegasmUnregisterControl(t);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The WPF control fills this UserControl because the ElementHost is docked with Fill.
    /// </summary>
    private void InitializeComponent()
    {
      this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
      this.ctlTerMedSettings1 = new de.syriria.VB.TerMed.View.ctlTerMedSettings();
      this.SuspendLayout();
      // 
      // elementHost1
      // 
      this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.elementHost1.Location = new System.Drawing.Point(0, 0);
      this.elementHost1.Name = "elementHost1";
      this.elementHost1.Size = new System.Drawing.Size(398, 199);
      this.elementHost1.TabIndex = 0;
      this.elementHost1.Text = "elementHost1";
      this.elementHost1.Child = this.ctlTerMedSettings1;
      // 
      // ctlTerMedSettingsWrapper
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.elementHost1);
      this.Name = "ctlTerMedSettingsWrapper";
      this.Size = new System.Drawing.Size(398, 199);
      this.ResumeLayout(false);
    }
  }
}
