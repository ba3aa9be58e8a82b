/*
 * Shows a WinForms message box for a COM caller without blocking it. DoShow starts ShowMessageBox
 * through a delegate's BeginInvoke and returns at once. ShowMessageBox splits the MsgBoxStyle into
 * buttons and icon, shows the box over the window whose handle is passed as owner, and hands the
 * pressed button to SetDialogResult through a second BeginInvoke. SetDialogResult stores it in
 * DialogResult and then raises Closed, so the answer is only current once Closed has fired.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using de.syriRia.Diagnostics;

namespace de.syriRia.Net
{
    [ProgId("syriRia.Net.MoMessageBox")]
    [ComVisible(true)]
    [ComSourceInterfaces(typeof(IMoMessageBox))]
    public class MoMessageBox
    {
        /// <summary>
        /// Masks over the Win32-style flags; MsgBoxStyle uses the same bit layout, so the low
        /// nibble selects the buttons and the next nibble selects the icon.
        /// </summary>
        private const int MB_TYPEMASK = 0x0000000F;
        private const int MB_ICONMASK = 0x000000F0;
        private const int MB_DEFMASK = 0x00000F00;
        private const int MB_MODEMASK = 0x00003000;
        private const int MB_MISCMASK = 0x00FFC000;

        /// <summary>
        /// Returns the result of the dialog
        /// </summary>
        private MsgBoxResult mDialogResult;

        /// <summary>
        /// Holds the latest box's answer as a MsgBoxResult; callers can also set it.
        /// </summary>
        public MsgBoxResult DialogResult
        {
            get { return mDialogResult; }
            set { mDialogResult = value; }
        }

        public MoMessageBox()
        {
        }

        /// <summary>
        /// Returns immediately because the box is shown on a thread-pool thread; any error while
        /// queuing it is only logged.
        /// </summary>
        public void DoShow(int owner, string message = "", string title = "",
            MsgBoxStyle style = MsgBoxStyle.OkOnly)
        {
            try
            {
                var showMessageBoxMethod = new ShowMessageBoxDelegate(ShowMessageBox);

                IAsyncResult result = showMessageBoxMethod.BeginInvoke(owner,message, title, style, null, null);
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
        }

        private void ShowMessageBox(int owner, string msg, string title, MsgBoxStyle style)
        {
            var dbtns = MessageBoxButtons.OK;
            var icon = MessageBoxIcon.None;
            try
            {
                var mbstyle = (int)style;

                // E.g. YesNo plus Question is 4 + 32 = 36; 36 & 0x0F gives 4,
                // MessageBoxButtons.YesNo, and 36 & 0xF0 gives 32, MessageBoxIcon.Question.
                dbtns = (MessageBoxButtons)(mbstyle & MB_TYPEMASK);
                icon = (MessageBoxIcon)(mbstyle & MB_ICONMASK);

                // The owner handle is turned back into a WinForms control; Control.FromHandle
                // returns null when no control in this process has that handle.
                DialogResult result = de.syriRia.Common.MsgBox.Show(Control.FromHandle((IntPtr)owner), msg, title, dbtns, icon);

                #region trace
                System.Diagnostics.Trace.WriteLine("MoMessageBox - ShowMessageBox: " + result.ToString());
                #endregion

                // The result is handed on asynchronously, so this method can end before
                // DialogResult is set and Closed fires.
                var SetDialogResulMethod = new SetDialogResulDelegate(SetDialogResult);
                IAsyncResult asyncResult = SetDialogResulMethod.BeginInvoke(result, null, null);
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);

                #region trace
                System.Diagnostics.Trace.WriteLine("MoMessageBox - Exception in ShowMessageBox -  " + ex?.ToString());
                #endregion
            }
            finally
            {
                #region trace
                System.Diagnostics.Trace.WriteLine("MoMessageBox - ShowMessageBox.Finally() " + DialogResult.ToString());
                #endregion
            }
        }

        private delegate void ShowMessageBoxDelegate(int owner, string msg, string title, MsgBoxStyle style);
       
        private delegate void SetDialogResulDelegate(System.Windows.Forms.DialogResult result);
        
        private void SetDialogResult(DialogResult result)
        {
            try
            {
                #region trace
                System.Diagnostics.Trace.WriteLine("MoMessageBox - SetDialogResult: " + result.ToString());
                #endregion

                // The cast works because the WinForms DialogResult values match MsgBoxResult,
                // e.g. Yes is 6 in both.
                mDialogResult = (MsgBoxResult)result;
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);

                #region trace
                System.Diagnostics.Trace.WriteLine("MoMessageBox - SetDialogResult: " + ex.ToString());
                #endregion
            }
            finally
            {
                // set the result attribute first
                OnClosed(new EventArgs());
            }
        }

        public delegate void ClosedHandler();

        public event ClosedHandler Closed;

        /// <summary>
        /// Closed carries no arguments, so handlers read the answer from DialogResult, which
        /// SetDialogResult assigns before calling this.
        /// </summary>
        protected void OnClosed(EventArgs e)
        {
            #region trace
            System.Diagnostics.Trace.WriteLine("MoMessageBox - OnClosed: " + string.Format("{0} {1}", DialogResult, DialogResult.ToString() ));
            #endregion

            // pass event up to Closed
            if (Closed != null)
            {
                Closed();
            }
        }
    }

}
