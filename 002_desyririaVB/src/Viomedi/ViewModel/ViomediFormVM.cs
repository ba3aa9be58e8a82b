/*
 * Holds the description shown by frmViomediPanel, with change notification.
 */
using Prism.Mvvm;

namespace de.syriria.VB.Viomedi.ViewModel
{
    public class ViomediFormVM : BindableBase
    {
        private string mDesciption;

        public string Description
        {
            get { return mDesciption; }
            set { SetProperty(ref mDesciption, value); }
        }
    }
}
