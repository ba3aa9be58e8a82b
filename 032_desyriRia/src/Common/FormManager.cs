using System;
using System.Collections.Generic;
using System.Windows.Forms;
using de.syriRia.Diagnostics;

namespace de.syriRia.Common
{
    /// <summary>
    /// Static registry of forms shown modally through this class and of reusable async dialogs;
    /// every member shares static state, so all callers see the same open dialogs.
    /// </summary>
    public static class FormManager
    {
        /// <summary>
        /// Maps each reusable async dialog to the number of callers currently holding it; the
        /// dialog is closed when the count drops to zero.
        /// </summary>
        private static Dictionary<IAsyncDialog, int> mCurrentAsyncDialogs = new Dictionary<IAsyncDialog, int>();

        /// <summary>
        /// Zeigt das übergebene Formular an.
        /// </summary>
        /// <param name="frm"></param>
        public static void Show(Form frm)
        {
            frm.Show();
        }


        /// <summary>
        /// Zeigt das übergebene Formular an.
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="owner"></param>
        public static void Show(Form frm, IWin32Window owner)
        {
            frm.Show(owner);
        }


        /// <summary>
        /// Zeigt das übergebene Formular modal an. Prüft ob Formular noch vorhanden.
        /// </summary>
        /// <param name="frm">Das anzuzeigende Formular</param>
        /// <returns></returns>
        public static DialogResult ShowModal(Form frm)
        {
            return ShowModal(frm, null);
        }

        /// <summary>
        /// Zeigt das übergebene Formular modal an. Prüft ob Formular noch vorhanden.
        /// </summary>
        /// <param name="frm">Das anzuzeigende Formular</param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public static DialogResult ShowModal(Form frm, IWin32Window owner)
        {
            return ShowModal(frm, owner, null, null);
        }



        /// <summary>
        /// Zeigt das übergebene Formular modal an. Prüft ob Formular noch vorhanden.
        /// </summary>
        /// <param name="frm">Das anzuzeigende Formular</param>
        /// <param name="owner"></param>
        /// <param name="callback">
        /// Eine Callback-Handler-Prozedur die beim anzeigen des Formulars aufgerufen werden soll
        /// <para>So wäre bspw. auch eine Animation während der Anzeige möglich</para>
        /// </param>
        /// <param name="state"></param>
        /// <returns></returns>
        public static DialogResult ShowModal(Form frm, IWin32Window owner, Handler<DialogResult, Form, object> callback, object state)
        {
            DialogResult ret = DialogResult.None;
            Control ctrl = owner as Control;
            if (ctrl != null && ctrl.IsDisposed)
            {
                ctrl = null;
            }
            if (ctrl != null && ctrl.InvokeRequired)
            {
                // Re-enters this overload on the owner's UI thread, so the dialog is created and
                // pumped on the thread that owns the owner window.
                ret = (DialogResult)ctrl.Invoke(new Handler<DialogResult, Form, IWin32Window, Handler<DialogResult, Form, object>, object>(ShowModal), frm, owner, callback, state);
            }
            else if (frm != null && !frm.IsDisposed)
            {
                //Gesetzt wenn Animationsprozess dafür nötig ist
                Pair<Handler<DialogResult, Form, object>, object> pair = null;
                //Es soll eine Animation gezeigt werden
                if (callback != null)
                {
                    //Das Objekt das gleich über eine Animation angezeigt wird
                    pair = new Pair<Handler<DialogResult, Form, object>, object>(callback, state);
                    //Animation starten sobald das Fenster angezeigt wurde
                    frm.Shown += frm_Shown;
                }

                // A disposed owner cannot parent a dialog, so the dialog is shown without owner
                // instead.
                if (owner != null && owner is Form && ((Form)owner).IsDisposed)
                {
                    owner = null;
                }

                // Registered before ShowDialog, which blocks; frm_Shown looks up the callback
                // here, and Add throws if the same form is already shown modally through this
                // class.
                mShownModalObjects.Add(frm, pair);
                frm.FormClosed += frm_FormClosed;

                // Setting TopMost to true and then back to false brings the dialog to the front
                // once; it stays topmost only when the owner is a visible topmost form.
                if (!frm.TopMost)
                {
                    frm.TopMost = true;
                    if (!(owner is Form && ((Form)owner).TopMost && ((Form)owner).Visible))
                    {
                        frm.TopMost = false;
                    }
                }
                var f = ctrl?.FindForm();
                // A hidden owner form or one placed at negative coordinates would center the
                // dialog off screen, so the screen is used instead.
                if (f == null || !f.Visible || f.Location.X < 0 || f.Location.Y < 0)
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                }
                else
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                }
                // Blocks until the dialog closes; a null or disposed frm skips this and the method
                // returns DialogResult.None.
                ret = frm.ShowDialog(owner);
            }

            return ret;
        }




        /// <summary>
        /// Liefert ein einsatzbereites AsyncDialog vom spezifierten Typ.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="owner"></param>
        /// <returns></returns>
        public static IAsyncDialog GetAsyncDialog<T>(Form owner) where T : Form, IAsyncDialog, new()
        {
            IAsyncDialog dlg = null;
            // All access to mCurrentAsyncDialogs goes through this lock so that fetching an
            // existing dialog and creating a new one are a single step.
            lock (mCurrentAsyncDialogs)
            {
                //Einen nicht mehr verwendeten Dialog liefern
                dlg = GetAsyncDialog();
                //Noch keiner vorhanden
                if (dlg == null)
                {
                    //einen neuen ERzeugen
                    T d = new T();
                    RegisterAsyncDialog(d);
                    d.FormClosing += value_FormClosing;
                    // ShowModal is run through a delegate BeginInvoke so this call returns at once
                    // instead of blocking until the dialog closes; the returned dialog may not be
                    // visible yet.
                    new Handler<DialogResult, Form, IWin32Window>(ShowModal).BeginInvoke(d, owner, null, null);
                    dlg = d;
                }
            }
            return dlg;
        }

        /// <summary>
        /// Retourniert den zuletzt registrierten AsyncDialog oder Null wenn nicht vorhanden.
        /// </summary>
        /// <returns></returns>
        public static IAsyncDialog GetAsyncDialog()
        {
            IAsyncDialog ad = null;
            List<IAsyncDialog> dlgs = new List<IAsyncDialog>(mCurrentAsyncDialogs.Keys);
            if (dlgs.Count > 0)
            {
                // The last key in the key list is taken as the most recently registered dialog.
                ad = dlgs[dlgs.Count - 1];
                mCurrentAsyncDialogs[ad]++;
            }
            return ad;
        }


        /// <summary>
        /// Only Form instances are registered, starting at count 1; registering the same dialog
        /// twice throws from Dictionary.Add.
        /// </summary>
        public static void RegisterAsyncDialog(IAsyncDialog value)
        {
            lock (mCurrentAsyncDialogs)
            {
                if (value is Form)
                {
                    ((Form)value).FormClosed += value_FormClosed;
                    mCurrentAsyncDialogs.Add(value, 1);
                }
            }
        }

        /// <summary>
        /// Runs only when no other handler has cancelled the closing, so a dialog whose close is
        /// vetoed keeps its reference count.
        /// </summary>
        private static void value_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Abbruch abgelehnt
            if (!e.Cancel)
            {
                ReleaseAsyncDialog((IAsyncDialog)sender);
            }
        }

        public static void ReleaseAsyncDialog(IAsyncDialog value)
        {
            lock (mCurrentAsyncDialogs)
            {
                if (mCurrentAsyncDialogs.ContainsKey(value))
                {
                    // Each release removes one holder; a dialog not registered is ignored.
                    mCurrentAsyncDialogs[value]--;
                    //Nicht nötig aber schaut besser aus
                    if (mCurrentAsyncDialogs[value] <= 0)
                    {
                        ((Form)value).FormClosing -= value_FormClosing;
                        //Schließen erst nachdem value freigegeben ist. Es kann sein das noch jemand darauf zugreift bis das Formular offiziell geschlossen wird.
                        //Daher Behänierung.
                        if (((Form)value).InvokeRequired)
                        {
                            ((Form)value).BeginInvoke(new VoidVoidHandler(((Form)value).Close));
                        }
                        else
                        {
                            ((Form)value).Close();
                        }

                        // Removed right after the close request; value_FormClosed removes it
                        // again, which is harmless because Remove on a missing key returns false.
                        mCurrentAsyncDialogs.Remove(value);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the registry free of dialogs closed by any other route than ReleaseAsyncDialog.
        /// </summary>
        private static void value_FormClosed(object sender, FormClosedEventArgs e)
        {
            lock (mCurrentAsyncDialogs)
            {
                mCurrentAsyncDialogs.Remove((IAsyncDialog)sender);
            }
        }


        /// <summary>
        /// Startet den Animationsprozess nachdem frm angezeigt wurde.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void frm_Shown(object sender, EventArgs e)
        {
            //Das anzuzeigende Formular
            Form frm = (Form)sender;
            try
            {
                //Nur einmal....
                frm.Shown -= frm_Shown;

                //Das mit dem Formular assoziert Handler und State der von im aufgerufen werden soll
                Pair<Handler<DialogResult, Form, object>, object> pair = (Pair<Handler<DialogResult, Form, object>, object>)mShownModalObjects[frm];

                //Die eigentliche Animationsprozedur starten
                if (pair.Value1 != null)
                {
                    // The callback runs on a thread pool thread while the modal dialog is pumping;
                    // Done receives the callback and the form to finish the call.
                    pair.Value1.BeginInvoke(frm, pair.Value2, Done, new Pair<Handler<DialogResult, Form, object>, Form>(pair.Value1, frm));
                }
            }
            catch
            {
                //Fehler irgendwas dann Formular verstecken
                frm.Hide();
            }
        }

        /// <summary>
        /// Completion of the asynchronous callback: its result becomes the form's DialogResult, and
        /// the form is always hidden afterwards, even if the callback failed.
        /// </summary>
        private static void Done(IAsyncResult aresult)
        {

            Form frm = null;
            try
            {
                //Objekt das nötig ist für FormularAnimation....
                Pair<Handler<DialogResult, Form, object>, Form> pair = (Pair<Handler<DialogResult, Form, object>, Form>)aresult.AsyncState;
                //Das Formular das hinter einer Animation versteckt ist.
                frm = pair.Value2;
                //Das End-Aufrufen ist für Errors nötig
                DialogResult ret = pair.Value1.EndInvoke(aresult);

                //Ergebnis in das Formular setzen das eingeblendet wird.
                frm.DialogResult = ret;


                return;
            }
            catch
            {
                //Error im eigentlichen Animationsprozess
                //Fenster auf jeden Fall verstecken.
                return;
            }
            finally
            {
                try
                {
                    //Ist das Formular nicht Null?
                    if (frm != null)
                    {
                        //Hat das Formular nicht Null als Owner?
                        if (frm.Owner != null)
                        {
                            //Cross-Threading prüfen und durchführen
                            if (frm.Owner.InvokeRequired)
                            {
                                // Done runs off the UI thread, so Hide is marshalled through the
                                // owner's thread when one exists.
                                frm.Owner.BeginInvoke(new VoidVoidHandler(frm.Hide));
                            }
                            else
                            {
                                frm.Hide();
                            }
                        }
                        else
                        {
                            //Nicht sichtbar machen
                            frm.Hide();
                        }
                    }
                }
                catch
                { }
            }
        }



        /// <summary>
        /// Schließt alle modalen Objekte die mit FormManager geöffnet wurden.
        /// </summary>
        public static void CloseAllModalObjects()
        {
            // Closes the topmost dialog; frm_FormClosed keeps calling this while mCloseAll is set,
            // so the dialogs close one by one until none remain and the flag is reset.
            Form frm = GetTopModalWindow();
            if (frm != null)
            {
                CloseOwnerChain(frm);
            }
            else
            {
                mCloseAll = false;
            }
        }

        /// <summary>
        /// Zeigt das oberste modale Objekt an.
        /// </summary>
        public static void ActivateTopModalWindow()
        {
            try
            {
                Form frm = GetTopModalWindow();
                if (frm != null)
                    ActivateTopModalWindow(frm);
            }
            catch (Exception e)
            {
                Verboser.WriteLineError(e);                
            }
        }

        private static void ActivateTopModalWindow(Form f)
        {
            if (f.InvokeRequired)
            {
                // Re-enters this method on the form's own thread; BeginInvoke does not wait for
                // the activation.
                f.BeginInvoke(new VoidHandler<Form>(FormManager.ActivateTopModalWindow), f);
            }
            else
            {
                f.Visible = true;
                f.BringToFront();
                f.Activate();
            }
        }



        public static Form GetTopModalWindow()
        {
            Form frm = null;
            while (true)
            {
                // Dictionary key order is used as the order in which forms were shown, so the last
                // key counts as the topmost dialog.
                var a = mShownModalObjects.Keys;
                //get the most recently shown modal object
                List<Form> frms = new List<Form>(a);
                frm = frms.Count > 0 ? frms[frms.Count - 1] : null;
                //Prüfen ob sich selbst entfernt sein FormClosedEvent hat aber aus irgendwelchen
                //Gründen immer noch im Cache steht.
                if (frm == null || !frm.IsDisposed)
                {
                    break;
                }
                else
                {
                    //Has somehow no event fired for closing, hmmmmmm
                    mShownModalObjects.Remove(frm);
                }
            }
            return frm;
        }


        /// <summary>
        /// Schließt das oberste modale Objekt;
        /// </summary>
        /// <returns></returns>
        public static bool CloseTopModalObject()
        {
            Form frm = GetTopModalWindow();
            if (frm != null)
            {
                DoCloseForm(frm);
            }
            return frm != null;
        }

        private static void CloseOwnerChain(Form frm)
        {
            if (frm != null)
            {
                // Parent is null for a top-level dialog, so usually only frm itself is closed
                // here; the cast throws if the parent is a control that is not a Form.
                Form parent = (Form)frm.Parent;
                DoCloseForm(frm);
                if (parent != null && mShownModalObjects.ContainsKey(parent))
                {
                    CloseOwnerChain(parent);
                }

            }
            mCloseAll = true;
        }

        private static void DoCloseForm(Form frm)
        {
            if (frm.InvokeRequired)
            {
                // Invoke waits until the form has closed on its own thread.
                frm.Invoke(new VoidHandler<Form>(DoCloseForm), frm);
            }
            else
            {
                frm.Close();
            }
        }

        private static void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (mShownModalObjects.ContainsKey((Form)sender))
            {
                mShownModalObjects.Remove((Form)sender);
                // Continues a close-all cascade started by CloseAllModalObjects.
                if (mCloseAll)
                {
                    CloseAllModalObjects();
                }
            }
        }

        /// <summary>
        /// Wenn gesetzt liefert dieser die als Default zu verwendende Form.
        /// </summary>
        public static Form ModalOwner
        {
            get
            {
                // Priority order: the current top modal dialog, then the explicitly set owner,
                // then the application's active form.
                return GetTopModalWindow() ?? mModalOwner ?? Form.ActiveForm;
            }
            set
            {
                mModalOwner = value;
            }
        }


        /// <summary>
        /// Fenster die modal offen sind.
        /// </summary>
        private static Dictionary<Form, object> mShownModalObjects = new Dictionary<Form, object>();
        private static Form mModalOwner = null;
        /// <summary>
        /// Alle mit FormManager geöffneten modalen Formulare werden geschlossen.
        /// </summary>
        private static bool mCloseAll = false;

    }

}
