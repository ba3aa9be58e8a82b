using System;
using de.syriRia.Net;
using de.syriRia.Settings.TerMed;

namespace de.syriria.VB.TerMed.DataLayer
{
  /// <summary>
  /// Model-Klasse, die auf die StandardLib aufsetzt
  /// </summary>
  public class TerMedSettingsModel
  {
    //TerMed-Communicator
    private TerMedCommunicator mCommunicator;

    /// <summary>
    /// Tritt auf, wenn ein neuer StatusContainer geliefert wird
    /// </summary>
    public event EventHandler<TerMedStatusFürClientsEventArgs> Status;

    /// <summary>
    /// Initialisiert die Datenbankschicht des Models
    /// </summary>
    public void Init(ServiceProviderWrapper SPW)
    {
      // Must run before any other member is used, since the communicator is created only here.
      InitTerMedCommunicator(SPW);
    }

    public void Save(TerMedAccountSettings mSettings)
    {
      mCommunicator.Save(mSettings);
    }

    public void EinstellungenTesten(TerMedAccountSettings mSettings)
    {
      mCommunicator.EinstellungenTesten(mSettings);
    }

    /// <summary>
    /// Lädt die TerMed-Einstellungen von der StandardLib.
    /// </summary>
    public TerMedAccountSettings LoadSetings()
    {
      return mCommunicator.Load();
    }

    /// <summary>
    /// Prüft ob die Einstellungen im XAML-Control diese auflösbar machen
    /// </summary>
    public bool CanExecuteSettingsTest(TerMedAccountSettings settings)
    {
      // The test is enabled as soon as an encrypted user ID is present. Password and timeout are
      // not looked at here.
      bool ok = false;
      if (!string.IsNullOrEmpty(settings.UserIdEncrypted))
        ok = true;
      return ok;
    }

    /// <summary>
    /// Testet die Einstellungen gegen den Server
    /// </summary>
    public void ExecuteSettingsTest(TerMedAccountSettings settings)
    {
      mCommunicator.EinstellungenTesten(settings);
    }

    private void InitTerMedCommunicator(ServiceProviderWrapper SPW)
    {
      mCommunicator = new TerMedCommunicator();
      mCommunicator.Init(SPW);
      mCommunicator.InitCommunicator();
      // Subscribed after InitCommunicator, so only statuses raised after that point are forwarded.
      mCommunicator.Status += new EventHandler<TerMedStatusFürClientsEventArgs>(communicator_Status);
    }

    protected void OnStatus(object sender, TerMedStatusFürClientsEventArgs e)
    {
      // Forwarded with the communicator as sender, not this model.
      if (Status != null)
        Status(sender, e);
    }

    void communicator_Status(object sender, TerMedStatusFürClientsEventArgs e)
    {
      OnStatus(sender, e);
    }
  }
}
