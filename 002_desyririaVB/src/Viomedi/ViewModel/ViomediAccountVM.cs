/*
 * View model for the account dialog; BindableBase.SetProperty raises a change notification only
 * when the new value differs from the stored one.
 */
using Prism.Mvvm;
using System.Security;

namespace de.syriria.VB.Viomedi.ViewModel
{
    public class ViomediAccountVM : BindableBase
    {
        #region Fields

        private string mEMail;
        private SecureString mPassword;

        #endregion


        #region Properties

        public string EMail
        {
            get { return mEMail; }
            set { SetProperty(ref mEMail, value); }
        }

        public SecureString Password
        {
            get { return mPassword; }
            set { SetProperty(ref mPassword, value); }
        }

        #endregion
    }
}
