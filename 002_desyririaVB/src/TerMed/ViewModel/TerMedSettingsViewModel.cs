/*
 * Holds the TerMed account input (user id, password, timeout) and the test result shown back to
 * the user, and raises PropertyChanged for each bound value. The test command decides nothing
 * itself. Its check and its run both fill a settings object from the current input and hand it out
 * through CanExecuteTest or ExecuteTest, so a subscriber such as the hosting wrapper supplies the
 * logic. The wrapper also calls FillSettings to copy the input before saving.
 */
using System;
using System.Windows.Input;
using System.ComponentModel;
using System.Security;
using de.syriria.VB.CommandHandlerObjects;
using de.syriria.VB.TerMed.Event_Args;
using de.syriRia.Settings;
using de.syriRia.Settings.TerMed;

namespace de.syriria.VB.TerMed.ViewModel
{
  /// <summary>
  /// Viewmodel für die TerMed-Einstellungen
  /// </summary>
  public class TerMedSettingsViewModel : INotifyPropertyChanged
  {
    private string mUserId;
    private SecureString mPassword;
    private ICommand mExecuteTestCommand;
    private bool mSettingOK;
    private string mSettingsError;
    private int mTimeoutInSekunden;

    public event PropertyChangedEventHandler PropertyChanged;
    public event EventHandler<CanExecuteTerMedSettingsTestEventArgs> CanExecuteTest;
    public event EventHandler<ExecuteTerMedSettingsTestEventArgs> ExecuteTest;


    /// <summary>
    /// Konstruktor
    /// </summary>
    public TerMedSettingsViewModel()
    {
      // The predicate and the action are private methods that only raise the events below, so
      // availability depends entirely on CanExecuteTest handlers.
      ExecuteTestCommand = new CommandHandler(CanExecuteTestPredicate, ExecuteTestAction);
    }

    public string UserId
    {
      get { return mUserId; }
      set
      {
        mUserId = value;
        OnPropertyChanged("UserId");
      }
    }

    public SecureString Password
    {
      get { return mPassword; }
      set
      {
        mPassword = value;
        OnPropertyChanged("Password");
      }
    }

    /// <summary>
    /// Plain-text form of Password, made by ToUnsecureString, which FillSettings encrypts.
    /// </summary>
    public string PasswordPlain { get { return Password.ToUnsecureString(); } }
   
    public bool SettingsOK
    {
      get { return mSettingOK; }
      set
      {
        mSettingOK = value;
        OnPropertyChanged("SettingsOK");
      }
    }

    public string SettingsError
    {
      get { return mSettingsError; }
      set
      {
        mSettingsError = value;
        OnPropertyChanged("SettingsError");
      }
    }

    /// <summary>
    /// Timeout in Sekunden
    /// </summary>
    public int TimeoutInSekunden
    {
      get
      {
        return mTimeoutInSekunden;
      }
      set
      {
        mTimeoutInSekunden = value;
        OnPropertyChanged("TimeoutInSekunden");
      }
    }

    public ICommand ExecuteTestCommand
    {
      get { return mExecuteTestCommand; }
      set { mExecuteTestCommand = value; }
    }

    /// <summary>
    /// Trägt die Benutzereingaben im Control in ein übergebenes Netzwerk Einstellungsobjekt ein
    /// </summary>
    public void FillSettings(TerMedAccountSettings settings)
    {
      // Empty input is stored as "" instead of being encrypted, which is what the model's
      // CanExecuteSettingsTest treats as missing; for example, UserId "" gives UserIdEncrypted "",
      // and "abc" gives Encryptor.Encrypt("abc").
      settings.UserIdEncrypted = string.IsNullOrEmpty(UserId) ? "" : Encryptor.Encrypt(UserId);
      settings.PasswordEncrypted = string.IsNullOrEmpty(PasswordPlain) ? "" : Encryptor.Encrypt(PasswordPlain);
      settings.TimeoutInSekunden = mTimeoutInSekunden;
    }

    protected void OnPropertyChanged(string name)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(name));
    }

    protected void OnCanExecuteTest(CanExecuteTerMedSettingsTestEventArgs e)
    {
      if (CanExecuteTest != null)
        CanExecuteTest(this, e);
    }

    protected void OnExecuteTest(ExecuteTerMedSettingsTestEventArgs e)
    {
      if (ExecuteTest != null)
        ExecuteTest(this, e);
    }

    /// <summary>
    /// Runs each time WPF requeries the command and builds fresh settings from what is typed now;
    /// with no handler attached it returns false.
    /// </summary>
    private bool CanExecuteTestPredicate(object parameters)
    {
      TerMedAccountSettings settings = TerMedAccountSettings.Empty;
      FillSettings(settings);
      CanExecuteTerMedSettingsTestEventArgs e = new CanExecuteTerMedSettingsTestEventArgs(settings);
      OnCanExecuteTest(e);
      return e.CanExecute;
    }
    /// <summary>
    /// Fills the settings the same way as the predicate, so the test runs against the current input
    /// and not against stored values.
    /// </summary>
    private void ExecuteTestAction(object parameters)
    {
      TerMedAccountSettings settings = TerMedAccountSettings.Empty;
      FillSettings(settings);
      OnExecuteTest(new ExecuteTerMedSettingsTestEventArgs(settings));
    }

   
    
  }
}
