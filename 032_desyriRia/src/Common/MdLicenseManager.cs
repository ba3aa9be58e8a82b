/*
 * Keeps the in-memory MdLicenses and the MdAccessControl computed from them, both guarded by
 * SyncRoot. Licenses are loaded lazily by InitLicenses through state.DbAccess. Each activation,
 * deactivation, restriction or client registration changes the in-memory object. With autosave it
 * then either saves, which recomputes Access and writes the object, or reloads from the store to
 * drop the change. Demo mode replaces licensed options with nearly all known options. Connect and
 * Diconnect claim and release connection licenses for hosts whose client needs one.
 * CheckLicenseKeys brings the stored product and physical keys in line with the current ones and
 * resets or restricts licenses when they change.
 */
using System;
using System.Collections.Generic;
using de.syriRia.Diagnostics;
using de.syriRia.Common.Database;

namespace de.syriRia.Common
{
  public class MdLicenseManager
  {
    #region Lizenzen, Prozeduren und Funktionen

    /// <summary>
    /// Every method that reads or changes Licenses locks this object. Monitor locks are re-entrant,
    /// so nested calls on one thread, such as Activate to Activate to SaveLicenses, do not
    /// deadlock.
    /// </summary>
    public readonly object SyncRoot = new object();

    private MdLicenses mLicenses = new MdLicenses();
    /// <summary>
    /// The getter never returns null. If LoadLicenses stores a null from the settings store, the
    /// next read replaces it with an empty MdLicenses.
    /// </summary>
    public MdLicenses Licenses
    {
      get
      {
        if (mLicenses == null)
          mLicenses = new MdLicenses();
        return mLicenses;
      }
      private set { mLicenses = value; }
    }

    // Init (called, when MdLicense is called first time (Lazy-Init-Mode)

    private bool mIsInInit = false;
    /// <summary>
    /// Set while InitLicenses runs. The re-entrant lock would let a nested call through on the same
    /// thread, so that call returns the current HasLicenses instead of loading again.
    /// </summary>
    private bool IsInInit
    {
      get { return mIsInInit; }
      set { mIsInInit = value; }
    }

    private bool mIsInitialized = false;
    private bool IsInitialized
    {
      get { return mIsInitialized; }
      set { mIsInitialized = value; }
    }

    // Get identkey

    public string GetIdentKey(MdLicenseManagerState state)
    {
      string mac = null;
      string ident = null;

      // start lookup

      mac = MdApplicationContext.Host.Information.PhysicalAddress; // mac-address = physical address
      // The ident key is derived from both the product key and the MAC, so changing either one
      // changes the key that license keys are validated against.
      ident = MdIdentKey.Generate(state.ProductKey, mac);

      return ident;
    }

    // Access from outside

    private MdAccessControl mAccess;
    public MdAccessControl Access
    {
      get { return mAccess; }
      private set { mAccess = value; }
    }

    /// <summary>
    /// Access stays null until a load or save computes it. This first call triggers InitLicenses
    /// without starting a demo, and the method returns false if Access is still null afterwards.
    /// </summary>
    public bool ProvidesAccess(MdLicenseManagerState state, MdOption option)
    {
      if (Access == null)
      {
        InitLicenses(state, false);
      }

      return Access != null && Access.CanAccess(option);
    }

    // Demo licenses

    private bool IsDemoMode
    {
      get
      {
        return Licenses.IsDemoMode;
      }
    }

    private bool ActivatedDemoMode
    {
      get
      {
        return Licenses.ActivatedDemoMode;
      }
    }

    private bool HasLicenses
    {
      get
      {
        return Licenses != null && Licenses.Values.Count > 0;
      }
    }

    /// <summary>
    /// Demo options apply while demo mode is active, or when no license is stored and no demo was
    /// ever started. Example: a fresh install with an empty store uses demo options. An expired
    /// demo with no licenses does not, because ActivatedDemoMode stays set.
    /// </summary>
    private bool UsesDemoOptions
    {
      get
      {
        return IsDemoMode || (Licenses.Values.Count == 0 && !ActivatedDemoMode);
      }
    }

    private IDomainState mDomainState;
    public IDomainState DomainState
    {
      get { return mDomainState; }
      private set { mDomainState = value; }
    }
    

    public MdLicenseManager(IDomainState state)
    {
      DomainState = state;
    }

    /// <summary>
    /// Returns true at once in demo mode. Otherwise it loads from the store only if memory holds no
    /// licenses, and if there are still none it starts a demo when activateDemo allows. True means
    /// licenses exist or a demo was just started.
    /// </summary>
    private bool InitLicenses(MdLicenseManagerState state, bool activateDemo)
    {
      bool result = true;

      lock (SyncRoot)
      {
        if (IsDemoMode)
          return true;

        // A nested call during init reports the current state instead of loading again.
        if (IsInInit)
          return HasLicenses;
        try
        {
          IsInInit = true;

          if (!HasLicenses)
            LoadLicenses(state, false);

          if (!HasLicenses)
          {
            // ActivateDemo returns false once a demo has been activated before, so an expired demo
            // is not restarted here.
            if(activateDemo && ActivateDemo(state))
              result = true;
            else
              result = false;
          }
          else
            result = true;

          return result;
        }
        catch (Exception e)
        {
          // Any failure, including one from the demo save, is rethrown as NoLicensesFound with the
          // original exception as the inner one.
          throw LicenseException.NoLicensesFound(null, e);
        }
        finally
        {
          // Runs on the return inside try as well, so the re-entry flag is always cleared.
          IsInInit = false;
          IsInitialized = true;
        }
      }
    }

    /// <summary>
    /// Strips formatting from both keys and validates the license key against the ident key. For
    /// licenses outside the System category it allows each key only once: a key already in History
    /// throws KeyAllreadyActivated with its recorded date, otherwise the key is recorded with
    /// today's date. History changes here before activation, so a later failure depends on the
    /// caller reloading to drop the entry.
    /// </summary>
    private MdLicense CheckLicenseKey(string licenseKey, string identKey)
    {
      MdLicense license = null;

      // rebuild keys

      identKey = MdIdentKey.UnformatKey(identKey);
      licenseKey = MdIdentKey.UnformatKey(licenseKey);

      // verify key

      license = MdLicenseKey.Validate(licenseKey, identKey);

      // add to affectedKeys in history of used license keys

      if (!license.Type.Matches(MdLicenseCategory.System))
      {
        // Keys are stored unformatted, so a formatted and an unformatted copy of the same key
        // match.
        if (Licenses.History.ContainsKey(licenseKey))
        {
          DateTime singleKeyActivationDate = Licenses.History[licenseKey];
          throw LicenseException.KeyAllreadyActivated(licenseKey, singleKeyActivationDate);
        }
        else
        {
          license.AffectedKeys.Add(licenseKey);
          Licenses.History.Add(licenseKey, MdLicense.Today);
        }
      }

      return license;
    }

    /// <summary>
    /// Starts the demo only if it was never activated, setting expiration to today plus 30 days and
    /// saving. Otherwise it reloads from the store, keeping runtime info, and returns false.
    /// </summary>
    public bool ActivateDemo(MdLicenseManagerState state)
    {
      bool result = true;

      lock (SyncRoot)
      {
        try
        {
          // if its not allready set, set it to 30 days
          // this will disallow to start a 30days demo if demo expired already

          if (!ActivatedDemoMode)
          {
            Licenses.DemoExpiration = MdLicense.Today.AddDays(30);
            SaveLicenses(state);
          }
          else
            result = false;
        }
        catch (Exception e)
        {
          Verboser.WriteLineError(e);
          throw e;
        }

        // The reload is outside the try, so a failing reload throws unlogged.
        if (!result)
          LoadLicenses(state, true);

        return result;
      }
    }

    public bool Activate(MdLicenseManagerState state, string licenseKey)
    {
      return Activate(state, licenseKey, true);
    }

    public bool Activate(MdLicenseManagerState state, List<string> licenseKeys, out Dictionary<string, Exception> result)
    {
      return Activate(state, licenseKeys, true, out result);
    }

    /// <summary>
    /// Orders the keys with MdLicense.TopSort and the ident key, then activates each one without
    /// saving. Each key maps to its exception in result, or to null on success. With autosave the
    /// outcome is all or nothing: any failure reloads the store, so keys that succeeded are
    /// discarded too. A key repeated in sortedKeys makes Dictionary.Add throw, which the outer
    /// catch handles by reloading and rethrowing.
    /// </summary>
    public bool Activate(MdLicenseManagerState state, List<string> licenseKeys, bool autosave, out Dictionary<string, Exception> result)
    {
      result = new Dictionary<string, Exception>();
      bool allesOK = true;
      Exception activateException = null;

      List<string> sortedKeys = MdLicense.TopSort(GetIdentKey(state), licenseKeys);

      lock (SyncRoot)
      {
        try
        {
          foreach (string key in sortedKeys)
          {
            try
            {
              activateException = null;
              // autosave false keeps the single save or reload for the end of the batch.
              Activate(state, key, false);
            }
            catch (Exception ex)
            { 
              activateException = ex;
              allesOK = false;
            }

            result.Add(key, activateException);
          }
        }
        catch (Exception ex)
        {
          if (autosave)
            LoadLicenses(state, true);

          throw ex;
        }

        if (autosave)
        {
          if (allesOK)
            SaveLicenses(state);
          else
            LoadLicenses(state, true);
        }

        return allesOK;
      }
    }

    /// <summary>
    /// Every failure, including a reused key or a failed validation, is wrapped in
    /// KeyActivationFailed with the original as the inner exception.
    /// </summary>
    public bool Activate(MdLicenseManagerState state, string licenseKey, bool autosave)
    {
      bool result = true;
      MdLicense license = null;
      string identKey = null;

      lock (SyncRoot)
      {
        try
        {
          // map licensekey to object

          identKey = GetIdentKey(state);
          license = CheckLicenseKey(licenseKey, identKey);

          // and activate it

          result = Activate(state, license, autosave);
        }
        catch (Exception e)
        {
          throw LicenseException.KeyActivationFailed(licenseKey, null, e);
        }
      }

      return result;
    }

    /// <summary>
    /// Activates the license, then its module extensions. A successful activation ends a running
    /// demo. With autosave, success saves and failure or an exception reloads the store, so the
    /// in-memory state matches the store again.
    /// </summary>
    public bool Activate(MdLicenseManagerState state, MdLicense license, bool autosave)
    {
      bool result = true;

      lock (SyncRoot)
      {
        try
        {
          // activate

          result = Licenses.Activate(license);

          // handle extenstions

          if (result && license.Module.Extensions != null)
          {
            result = ActivateExtension(license.Module.Extensions, license);
          }

          if (result && IsDemoMode)
          {
            // Example: if today is the 10th, the demo expiration becomes the 9th.
            Licenses.DemoExpiration = MdLicense.Today.AddDays(-1); // remeber: it comes to modules licenses, it needs to reset the demo mode
          }

          // autosave

          if (autosave)
          {
            if (result)
              SaveLicenses(state);
            else
              LoadLicenses(state, true);
          }

          return result;
        }
        catch (Exception e)
        {
          Verboser.WriteLineError(e);

          if (autosave)
          {
            LoadLicenses(state, true);
          }

          throw e;
        }
      }
    }


    /// <summary>
    /// For each extension it builds a license for the extension's module. The count is the
    /// extension's Count or, if that is null, the parent's MaxCount; last valid and creation days
    /// are copied from the parent. Activation stops at the first extension that fails and recurses
    /// into the extension module's own extensions. Example: Count null and parent MaxCount 5 gives
    /// an extension license with count 5.
    /// </summary>
    private bool ActivateExtension(List<MdModuleExtension> list, MdLicense license )
    {
      bool result = true;

      foreach (MdModuleExtension ext in list)
      {
        // extend module with maxcount / the module maxcount of extensions / maxcount of module extended / or 1! and same (last valid, creation date)
        MdLicense extensionLicense = MdLicense.Create(ext.Module.Code, ext.Count ?? license.MaxCount, license.LastValidDay, license.CreationDay);

        // try to activate extension-license!

        result = Licenses.Activate(extensionLicense);
        
        // activation failed -> break, else check subextensions...
        
        if (!result)
          break;
        
        if (extensionLicense.Module.Extensions.Count > 0)
          result = ActivateExtension(extensionLicense.Module.Extensions, extensionLicense);  // recursion!
      }

      return result;
    }


    /// <summary>
    /// The module is looked up by code before the lock and outside the try, so a lookup failure is
    /// not wrapped. If no license exists for the code, result stays true and autosave still saves.
    /// Exceptions that are not LicenseException are wrapped in DeactivationFailed with the module's
    /// display name.
    /// </summary>
    public bool Deactivate(MdLicenseManagerState state, short code, bool autosave)
    {
      bool result = true;
      MdModule module = KnownModules.ModulesByCode[code];
      MdLicense license = null;

      lock (SyncRoot)
      {
        try
        {
          // find license for module

          license = Licenses.GetLicense(code, false);

          // deactivate license

          if (license != null)
            result = Licenses.Deactivate(license);

          // autosave

          if (autosave)
          {
            if (result)
              SaveLicenses(state);
            else
              LoadLicenses(state, true);
          }

          return result;
        }
        catch (Exception e)
        {
          if (autosave)
            LoadLicenses(state, true);

          // rethrow license exceptions
          if (e is LicenseException)
            throw e;

          // otherwise deactivation exception
          throw LicenseException.DeactivationFailed(module.DisplayName, null, e);
        }
      }
    }


    public void ExportLicenses()
    {
      Licenses.ExportLicenses();
    }

    /// <summary>
    /// Sets every license's last valid day to today plus daysfromNow, but never moves an earlier
    /// date later. It stops at the first license whose Restrict fails, then saves on success or
    /// reloads otherwise. Save and load happen after the lock is released and take it again.
    /// Example: daysfromNow 14 with a license ending in 5 days keeps the 5 days.
    /// </summary>
    public bool RestrictAll(MdLicenseManagerState state, int daysfromNow)
    {
      DateTime validDay = MdLicense.Today.AddDays(daysfromNow);
      bool result = true;

      lock (SyncRoot)
      {
        try
        {
          foreach (MdLicense license in Licenses)
          {
            result &= Restrict(state, license, validDay, false);
            if (result == false)
              break;
          }
        }
        catch (Exception e)
        {
          Verboser.WriteLineError(e);
          result = false;
        }
      }

      if (result)
        SaveLicenses(state);
      else
        LoadLicenses(state, true);

      return result;
    }

    /// <summary>
    /// Keeps the earlier of the existing and requested last valid day; a license with no end date
    /// gets the requested one. Failures are logged and returned as false instead of thrown.
    /// </summary>
    public bool Restrict(MdLicenseManagerState state, MdLicense license, DateTime lastValidDay, bool autosave)
    {
      bool result = true;

      lock (SyncRoot)
      {
        try
        {
          if (license.LastValidDay.HasValue)
          {
            if (license.LastValidDay.Value > lastValidDay)
              license.LastValidDay = lastValidDay;
          }
          else
            license.LastValidDay = lastValidDay;

          // autosave

          if (autosave)
          {
            SaveLicenses(state);
          }
        }
        catch (Exception e)
        {
          Verboser.WriteLineError(e);
          if (autosave)
          {
            LoadLicenses(state, true);
          }
          result = false;
        }
      }
      return result;
    }

    #endregion // lizenzen, prozeduren und funktionen

    #region Client-Connect/Disconnect

    /// <summary>
    /// False for a null host and while demo options apply. Otherwise the answer depends only on the
    /// known modules, not on the licenses held.
    /// </summary>
    public bool NeedsConnectionLicense(HostInformation host)
    {
      bool result = false;

      if (host == null)
        return false;

      if (UsesDemoOptions)
        return false;

      result = RequiresConnectionLicense(host);

      return result;
    }

    /// <summary>
    /// True when any known module in the Connection or ConnectionNonBasis category affects the
    /// host's client name.
    /// </summary>
    public bool RequiresConnectionLicense(HostInformation host)
    {
      bool result = false;

      if (host != null)
      {
        foreach (MdModule module in KnownModules.ModulesByCode.Values)
        {
          if (!(module.Type.Matches(MdLicenseCategory.Connection) || module.Type.Matches(MdLicenseCategory.ConnectionNonBasis)))
            continue;
          if (module.AffectsClient(host.ClientName))
          {
            result = true;
            break;
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Allows the connection in demo mode or when the host needs no connection license. Otherwise
    /// it initialises with demo allowed and lets Licenses.CanConnect decide and fill
    /// connectedHosts. A failed init returns false.
    /// </summary>
    private bool CanConnect(MdLicenseManagerState state, HostInformation host, out List<MdLicenseAccessKey> connectedHosts)
    {
      connectedHosts = null;
      bool result = false;

      lock (SyncRoot)
      {
        if (IsDemoMode)
        {
          result = true;
        }
        else if (NeedsConnectionLicense(host))
        {
          if (InitLicenses(state, true))
          {
            result = Licenses.CanConnect(host, out connectedHosts);
          }
        }
        else
        {
          result = true;
        }

        return result;
      }
    }

    public MdAccessControl CollectOptions(MdLicenseManagerState state)
    {
      Dictionary<string, DateTime> expiringLicenses = null;

      return CollectOptions(state, null, out expiringLicenses);
    }

    private MdAccessControl CollectOptions(MdLicenseManagerState state, HostInformation host, out Dictionary<string, DateTime> expiringLicenses)
    {
      expiringLicenses = new Dictionary<string, DateTime>();
      MdAccessControl control = new MdAccessControl();

      lock (SyncRoot)
      {
        if (UsesDemoOptions)
        {
          control = DemoOptions();
        }
        else
        {
          List<MdOption> connect = new List<MdOption>();

          control = Licenses.CollectOptions(null, connect, expiringLicenses);
        }

        return control;
      }
    }

    /// <summary>
    /// Returns a new control instead of changing Access. Callers assign it, so an earlier control
    /// is never altered.
    /// </summary>
    private MdAccessControl DemoOptions()
    {
      MdAccessControl control = new MdAccessControl();

      // Alle verfügbaren Optionen freischalten, außer Connection (wegen connectionanzahl) und auf nicht demodrucken begrenzen (siehe #7588 Demodrucker im Stationsmodus)

      foreach (MdFunction function in KnownOptions.FunctionsByCode.Values)
      {
        // Functions are skipped by comparison against the listed KnownOptions core functions; all
        // other known functions have every option unlocked.
        if (function == KnownOptions.MainStationCore.Function || function == KnownOptions.SatStationCore.Function || function == KnownOptions.RmsBenutzerCore.Function || function == KnownOptions.PacsBenutzerCore.Function
          || function == KnownOptions.PacsCore.Function || function == KnownOptions.RmsCore.Function || function == KnownOptions.DicomStorageSCUCore.Function || function == KnownOptions.DicomWorklistSCUCore.Function || function == KnownOptions.WorklistCore.Function      
          || function == KnownOptions.DicomQueryRetreiveSCUCore.Function || function == KnownOptions.DicomSendCore.Function || function == KnownOptions.DicomPrintSCUCore.Function || function == KnownOptions.DicomSendCore.Function || function == KnownOptions.DicomImportCore.Function
          || function == KnownOptions.DicomPatientCDCore.Function || function == KnownOptions.XRayJournalCore.Function)
          continue;

        foreach (MdOption option in function)
        {
          control.AddOptions(option);
        }
      }

      if (Licenses.DemoExpiration.HasValue)
      {
        control.DemoExpiration = Licenses.DemoExpiration.Value;
      }

      control.IsDemoMode = true;
      return control;
    }

    /// <summary>
    /// True when the demo expiration falls within the next 7 days or has already passed. Example:
    /// expiring in 6 days gives today+7 &gt; today+6, so true; exactly 7 days out gives false.
    /// </summary>
    private bool DemoExpires(out DateTime expirationDate)
    {
      expirationDate = MdLicense.MaxValidDay;
      bool result = false;

      // Demoexpiration is shortly before the end --> show message

      if (Licenses.DemoExpiration.HasValue)
      {
        if (MdLicense.Today.AddDays(7) > Licenses.DemoExpiration.Value)
        {
          expirationDate = Licenses.DemoExpiration.Value;
          result = true;
        }
      }

      return result;
    }

    /// <summary>
    /// Initialises first, starting a demo only if the host's client requires a connection license.
    /// Demo mode then gets demo options. A host needing a license goes through CanConnect and
    /// Licenses.Connect, which fills the granted options. Other hosts get the collected options. On
    /// false, access stays empty.
    /// </summary>
    public bool Connect(MdLicenseManagerState state, HostInformation host, out Dictionary<string, DateTime> expiringLicenses, out MdAccessControl access, out List<MdLicenseAccessKey> connectedHosts)
    {
      access = new MdAccessControl();
      expiringLicenses = new Dictionary<string, DateTime>();
      connectedHosts = null;

      bool result = false;

      List<MdOption> connect = new List<MdOption>();

      lock (SyncRoot)
      {
        // force Init (if not already done) to set demomode, see issue #6073 demo-mdSTAT rechnet Zeiten ab
        // try to initialize license-state from historic licenses, activate demo if necessary 
        // must be prior to check if this host requires a connection-license!
        // because if we switch to demomode we must allow connection even it it normally needs a license!!!
        
        bool requiresConnectionLicense = RequiresConnectionLicense(host);
        // The return value is ignored; the branches below read IsDemoMode and the licenses
        // directly.
        InitLicenses(state, requiresConnectionLicense);

        if (IsDemoMode)
        {
          access = DemoOptions();
          result = true;
        }
        else if (NeedsConnectionLicense(host))
        {
          if (CanConnect(state, host, out connectedHosts))
          {
            // This call's connectedHosts output replaces the one CanConnect filled.
            if (Licenses.Connect(host, connect, out expiringLicenses, out connectedHosts))
            {
              access.AddOptions(connect);
              result = true;
            }
          }
        }
        else
        {
          access = CollectOptions(state, host, out expiringLicenses);
          result = true;
        }

        return result;
      }
    }

    /// <summary>
    /// Uses the same conditions as the licensed branch of Connect, plus HasLicenses, so nothing is
    /// released for hosts that never claimed a connection license.
    /// </summary>
    public void Diconnect(HostInformation host)
    {
      lock (SyncRoot)
      {
        if (!IsDemoMode && NeedsConnectionLicense(host) && HasLicenses)
        {
          Licenses.Disconnect(host);
        }
      }
    }
    #endregion

    #region LicenseInfo

    public List<MdLicenseInfo> QueryLicenseInfos(MdLicenseManagerState state, MdLicenseCategory filter)
    {
      lock (SyncRoot)
      {
        return Licenses.QueryLicenseInfo(filter);
      }
    }

    /// <summary>
    /// Every stored key is validated again against the current ident key, so after a MAC or product
    /// key change old keys may show as invalid. validOnly false returns them anyway.
    /// </summary>
    public List<MdLicenseInfoHisto> QueryLicenseHistory(MdLicenseManagerState state, bool validOnly)
    {
      string identkey = this.GetIdentKey(state);
      MdLicense license = null;
      List<MdLicenseInfoHisto> result = new List<MdLicenseInfoHisto>();

      lock (SyncRoot)
      {
        foreach (KeyValuePair<string, DateTime> keyValuePair in Licenses.History)
        {
          license = MdLicenseKey.Validate(keyValuePair.Key, identkey);
          if (license.IsValid || !validOnly)
            result.Add(new MdLicenseInfoHisto(license, keyValuePair.Value, keyValuePair.Key));
        }
      }

      return result;
    }

    public List<MdLicenseInfo> GetLicenseInfos(MdLicenseManagerState state, List<Int16> modules)
    {
      lock (SyncRoot)
      {
        return Licenses.GetLicenseInfos(modules);
      }
    }

    public MdLicenseInfo GetLicenseInfo(MdLicenseManagerState state, Int16 module)
    {
      lock (SyncRoot)
      {
        return Licenses.GetLicenseInfo(module);
      }
    }

    #endregion

    #region Licenses

    /// <summary>
    /// Returns null when init finds no licenses; no demo is started here.
    /// </summary>
    public MdLicense GetLicense(MdLicenseManagerState state, string name, bool onlyValid)
    {
      lock (SyncRoot)
      {
        if (InitLicenses(state, false))
          return Licenses.GetLicense(name, onlyValid);
        return null;
      }
    }
    public MdLicense GetLicense(MdLicenseManagerState state, short moduleCode, bool onlyValid)
    {
      lock (SyncRoot)
      {
        if (InitLicenses(state, false))
          return Licenses.GetLicense(moduleCode, onlyValid);
        return null;
      }
    }

    #endregion

    #region Client/Server-Communication (without connections)

    /// <summary>
    /// The presence of Test.RegisterClient.yes forces the failure path. The method saves only when
    /// registration changed something and save is set. On failure it reloads the store, keeping
    /// runtime info, and throws RegisterClientFailed.
    /// </summary>
    public void RegisterClient(MdLicenseManagerState state, short module, MdLicenseAccessKey accesskey, bool save)
    {
      lock (SyncRoot)
      {
        try
        {
          if (TestFlag("RegisterClient"))
            throw LicenseException.NoLicensesFound();

          bool result = Licenses.RegisterClient(module, accesskey);

          // ticket 455: implicitly saving changes caused a hugh mess in stations, therefore only if really required
          if (result)
            if (save)
              SaveLicenses(state);
        }
        catch (Exception ex)
        {
          Verboser.WriteLineError(ex);
          LoadLicenses(state, true);
          throw LicenseException.RegisterClientFailed(accesskey.ToString(), module, null, ex);
        }
      }
    }

    /// <summary>
    /// Unlike RegisterClient, it saves whenever save is set, whether or not anything changed.
    /// </summary>
    public void UnregisterClient(MdLicenseManagerState state, short module, MdLicenseAccessKey accesskey, bool save)
    {
      lock (SyncRoot)
      {
        try
        {

          if (TestFlag("UnregisterClient"))
            throw LicenseException.NoLicensesFound();


          Licenses.UnregisterClient(module, accesskey);

          // ticket 455: implicitly saving changes caused a hugh mess in stations, therefore only if really required
          if (save)
            SaveLicenses(state);
        }
        catch (Exception ex)
        {
          Verboser.WriteLineError(ex);
          LoadLicenses(state, true);
          throw LicenseException.UnregisterClientFailed(accesskey.ToString(), module, null, ex);
        }
      }
    }

    /// <summary>
    /// Unlike register and unregister, failures here are logged and the store reloaded, but nothing
    /// is thrown.
    /// </summary>
    public void ClearClientRegistrations(MdLicenseManagerState state, short module, bool save)
    {
      lock (SyncRoot)
      {
        try
        {
          if (TestFlag("ClearClientRegistrations"))
            throw LicenseException.NoLicensesFound();


          Licenses.ClearClientRegistrations(module);

          // ticket 455: implicitly saving changes caused a hugh mess in stations, therefore only if really required
          if (save)
            SaveLicenses(state);
        }
        catch (Exception ex)
        {
          Verboser.WriteLineError(ex);
          LoadLicenses(state, true);
        }
      }
    }

    #endregion

    #region Save / Load Licenses

    public void LoadLicenses(MdLicenseManagerState state, bool keepRuntimeInfo)
    {
      LoadLicenses(state, keepRuntimeInfo, true);
    }

    /// <summary>
    /// Replaces the in-memory licenses with the stored ones and, if asked, copies runtime info from
    /// the previous object. It then rebuilds Access. On failure Access becomes an empty control. If
    /// LoadSettings itself threw, the old licenses stay in memory; if a later step threw, the new
    /// ones do.
    /// </summary>
    public void LoadLicenses(MdLicenseManagerState state, bool keepRuntimeInfo, bool throwException)
    {
      lock (SyncRoot)
      {
        try
        {
          MdLicenses old = this.Licenses;
          this.Licenses = state.DbAccess.LoadSettings();

          if (keepRuntimeInfo)
            /* aktuelle Info heruebernehmen, die zwischenzeitlich vorgenommen worden ist */
            Licenses.UpdateRuntimeInfo(old);
          
          if (UsesDemoOptions)
          {
            this.Access = DemoOptions();
          }
          else
          {
            List<MdOption> connect = new List<MdOption>();
            Dictionary<string, DateTime> expiringLicenses = new Dictionary<string, DateTime>();

            this.Access = this.Licenses.CollectOptions(null, connect, expiringLicenses);
          }
        }
        catch (Exception ex)
        {
          /* Probleme beim Laden der Lizenzen ergeben eine leere Zugriffskontrolle. */
          
          this.Access = new MdAccessControl();
          Verboser.WriteLineError(ex);
          
          if (throwException)
            throw ex;
        }
      }
    }

    /// <summary>
    /// Access is rebuilt before the write, so it reflects the in-memory state even if SaveSettings
    /// then throws.
    /// </summary>
    public void SaveLicenses(MdLicenseManagerState state)
    {
      lock (SyncRoot)
      {
        if (UsesDemoOptions)
        {
          this.Access = DemoOptions();
        }
        else
        {
          List<MdOption> connect = new List<MdOption>();
          Dictionary<string, DateTime> expiringLicenses = new Dictionary<string, DateTime>();

          this.Access = this.Licenses.CollectOptions(null, connect, expiringLicenses);
        }

        state.DbAccess.SaveSettings(Licenses);
      }
    }

    /// <summary>
    /// Access is set to an empty control instead of being recomputed from newLicenses; the next
    /// load or save recomputes it.
    /// </summary>
    public void ClearLicenses(MdLicenseManagerState state, MdLicenses newLicenses)
    {
      lock (SyncRoot)
      {
        if (newLicenses == null)
          newLicenses = new MdLicenses();

        this.Licenses = newLicenses;
        state.DbAccess.SaveSettings(Licenses);
        Access = new MdAccessControl();
      }
    }

    public void ClearLicenses(MdLicenseManagerState state)
    {
      ClearLicenses(state, null);
    }

    /// <summary>
    /// Values are single bits so ValidateKeys can combine them.
    /// </summary>
    [Flags]
    private enum KeyState
    {
      NewProductKey = 1,
      FirstProductKey = 2,
      NewPhysicalKey = 4
    }

    /// <summary>
    /// Null and empty product keys are treated alike, and an empty key in state never counts as a
    /// change. Example: stored null and state "X" gives NewProductKey | FirstProductKey, value 3.
    /// The physical key counts as new whenever it differs from the current MAC.
    /// </summary>
    private KeyState ValidateKeys(MdLicenseManagerState state, out string newProductKey, out string newPhysicalKey)
    {
      newProductKey = null;
      newPhysicalKey = null;
      KeyState result = 0;

      lock (SyncRoot)
      {
        InitLicenses(state, false);

        // reset license handling if Product-Key changed

        if ((Licenses.ProductKey ?? "") != (state.ProductKey ?? "") && !String.IsNullOrEmpty(state.ProductKey))
        {
          result |= KeyState.NewProductKey;
          newProductKey = state.ProductKey;

          if (String.IsNullOrEmpty(Licenses.ProductKey))
          {
            result |= KeyState.FirstProductKey;
          }
        }

        // reset license handling if Ident-Key changed

        string mac = MdApplicationContext.Host.Information.PhysicalAddress;
        if (Licenses.PhysicalKey != mac)
        {
          newPhysicalKey = MdApplicationContext.Host.Information.PhysicalAddress;
          result |= KeyState.NewPhysicalKey;
        }
      }

      return result;
    }

    /// <summary>
    /// A first product key is adopted together with a changed physical key, and licenses are kept.
    /// A changed product key replaces all licenses with a fresh set that carries over the physical
    /// key, demo expiration and history. A change of only the physical key is checked against the
    /// MAC of the first local IP; when that is missing or also differs, the new key is stored and
    /// every license is restricted to 14 days.
    /// </summary>
    public void CheckLicenseKeys(MdLicenseManagerState state)
    {
      string newProductKey = null;
      string newPhysicalKey = null;

      lock (SyncRoot)
      {
        KeyState keystate = ValidateKeys(state, out newProductKey, out newPhysicalKey);

        try
        {
          if ((keystate & KeyState.FirstProductKey) == KeyState.FirstProductKey)
          {
            Licenses.ProductKey = state.ProductKey;

            if ((keystate & KeyState.NewPhysicalKey) == KeyState.NewPhysicalKey)
            {
              Licenses.PhysicalKey = newPhysicalKey;
            }

            SaveLicenses(state);
          }
          else if ((keystate & KeyState.NewProductKey) == KeyState.NewProductKey)
          {
            MdLicenses newLicenses = new MdLicenses();

            newLicenses.ProductKey = newProductKey;
            // When both keys changed, the old physical key is carried over and only the product
            // key is replaced.
            newLicenses.PhysicalKey = Licenses.PhysicalKey;
            newLicenses.DemoExpiration = Licenses.DemoExpiration;
            // The same History object is shared, so keys activated under the old product key still
            // throw KeyAllreadyActivated.
            newLicenses.History = Licenses.History;

            ClearLicenses(state, newLicenses);
          }

          else if ((keystate & KeyState.NewPhysicalKey) == KeyState.NewPhysicalKey)
          {
            // Neue IDENT-Key hat sich möglicher Weise aufgrund einer Ummontage ergeben. 
            // Lizenzen bleiben erhalten, werden aber auf 14 Tage abgelaufen gestellt. 
            System.Net.IPAddress ipaddress = Net.NetUtility.GetFirstLocalIPAddress();

            System.Net.NetworkInformation.PhysicalAddress members = null;
            if (ipaddress != null)
            {
              members = Net.NetUtility.GetPhysicalAddress(ipaddress);
            }

            // Example: no local IP gives null members, so the key is replaced and licenses are
            // restricted.
            if (members == null || Licenses.PhysicalKey != members.ToString())
            {
              Licenses.PhysicalKey = newPhysicalKey;
              RestrictAll(state, 14);
              SaveLicenses(state);
            }
          }
        }
        catch (Exception ex)
        {
          Verboser.WriteLineError(ex);
          LoadLicenses(state, true);
          throw ex;
        }
      }
    }

    /// <summary>
    /// True when a file named Test.&lt;flag&gt;.yes exists in the application folder, e.g. flag
    /// "RegisterClient" checks Test.RegisterClient.yes.
    /// </summary>
    public static bool TestFlag(string flag)
    {
      bool result = false;
      string filename = System.IO.Path.Combine(Utility.GetFolderPath(), "Test." + flag + ".yes");
      if (System.IO.File.Exists(filename))
        result = true;
      return result;
    }
    #endregion
  }
}
