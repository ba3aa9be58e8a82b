/*
 * Wraps one message box as a TaskItem step. Start shows the stored message, title, buttons and
 * icon, with the window from OwnerFun as owner. It then reports the button the user pressed as the
 * task's finished result, so a TaskController can branch on it through the transitions keyed by
 * DialogResult.
 */
using System.Windows.Forms;

namespace de.syriRia.Common
{
    public sealed class DialogTask : TaskItem
    {
        #region Fields

        private string          mMessage;
        private string          mTitle;
        private MessageBoxButtons   mButtons;
        private MessageBoxIcon  mIcon;
        /// <summary>
        /// Called on every Start to get the owner window; when it is null, the box is shown with no
        /// owner.
        /// </summary>
        private Handler<IWin32Window> OwnerFun;

        #endregion

        #region Construction

        public DialogTask(string name)
            : base(name, TaskOption.Default)
        {
        }

        public DialogTask(string name, Handler<IWin32Window> ownerfun, string message, string title,
            MessageBoxButtons buttons, MessageBoxIcon icon)
            : this(name)
        {
            OwnerFun    = ownerfun;
            mMessage    = message;
            mTitle      = title;
            mButtons    = buttons;
            mIcon       = icon;
        }

        #endregion Construction 

        #region TaskBase

        public override void Start()
        {
            /*
             * Denn können wir doch eine simple Message-Box aufrufen.
             */
            System.Windows.Forms.DialogResult result = MsgBox.Show
            (
                OwnerFun != null ? OwnerFun() : null,
                mMessage,
                mTitle,
                mButtons,
                mIcon
            );

            // Result is set before the Finished issue is raised, so the controller's transition
            // lookup sees the pressed button, e.g. Yes picks the task added under
            // DialogResult.Yes.
            FireFinished(result, null);
        }

        #endregion TaskBase
    }
}
