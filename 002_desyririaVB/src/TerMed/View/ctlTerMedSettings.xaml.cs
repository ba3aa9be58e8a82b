/*
 * Code-behind for the WPF TerMed settings control: the hosting wrapper hands in the view model,
 * and two UI handlers write into it or read from it.
 */
using System.Windows;
using System.Windows.Controls;
using de.syriria.VB.TerMed.ViewModel;

namespace de.syriria.VB.TerMed.View
{
    /// <summary>
    /// Interaction logic for ctlTerMedSettings.xaml
    /// </summary>
    public partial class ctlTerMedSettings : UserControl
    {
      public TerMedSettingsViewModel ViewModel { get { return this.DataContext as TerMedSettingsViewModel; } }

      public ctlTerMedSettings()
      {
        InitializeComponent();
      }

      public void InitViewModel(TerMedSettingsViewModel vm)
      {
        this.DataContext = vm;
      }

      /// <summary>
      /// PasswordBox.Password is not a dependency property, so each change is copied by hand;
      /// ViewModel is null until InitViewModel has set the DataContext.
      /// </summary>
      private void PwdBoxTerMedPwd_PasswordChanged(object sender, RoutedEventArgs e)
      {
        this.ViewModel.Password = PwdBoxTerMedPwd.SecurePassword;
      }

      private void LnkError_Click(object sender, RoutedEventArgs e)
      {
        MessageBox.Show(this.ViewModel.SettingsError, "MEDorganizer TerMed", MessageBoxButton.OK, MessageBoxImage.Warning);
      }

      
  }
}
