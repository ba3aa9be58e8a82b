/*
 * Top-level view model for the definition dialog. It wraps the waiting-area view model and exposes
 * an OK command.
 */
using de.syriria.VB.CommandHandlerObjects;
using Prism.Mvvm;
using System;
using System.Windows.Input;

namespace de.syriria.VB.WartebereicheAnlegen.ViewModel {
    public class FrmWartebereichAnlegenVM : BindableBase {
        private WartebereichAnlegenVM mWartebereichAnlegenVM;

        private ICommand mOKCommand;

        public FrmWartebereichAnlegenVM(WartebereichAnlegenVM wartebereichVM) {
            mWartebereichAnlegenVM = wartebereichVM;
            OKCommand = new CommandHandler(CanConfirm, DoConfirm);
        }

        public WartebereichAnlegenVM WartebereichAnlegenVM { get { return mWartebereichAnlegenVM; } }
        public ICommand OKCommand { get { return mOKCommand; } set { mOKCommand = value; } }

        /// <summary>
        /// Both name and description must be non-empty. Example: name "A" with an empty description
        /// gives false.
        /// </summary>
        private bool CanConfirm(object parameter) {
            bool nameIset = !String.IsNullOrEmpty(WartebereichAnlegenVM.Name);
            bool beschreibungIset = !String.IsNullOrEmpty(WartebereichAnlegenVM.Beschreibung);
            return nameIset & beschreibungIset;
        }

        private void DoConfirm(object parameter) {
        }
    }
}
