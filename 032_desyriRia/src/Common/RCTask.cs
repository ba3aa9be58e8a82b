using System;
using System.Windows.Forms;
using System.Threading;

namespace de.syriRia.Common
{
    /// <summary>
    /// Aufgabeneinheit
    /// </summary>
    public class RCTask
    {
        #region Felder

        private string      mFormName;
        private string      mTaskKey;
        private bool        mIsActivated;
        
        #endregion

        #region Konstruktor

        /// <summary>
        /// Erstellt eine RCTask-Instanz.
        /// </summary>
        /// <param name="formName">Der Name des Formulars, in dem die Aufgabe lokalisiert ist. Praktischerweise ist das der Typname des Formulars</param>
        /// <param name="taskKey">Der key des Objektes auf dem Formular</param>
        public RCTask(string formName, string taskKey)
        {
            mFormName    = formName;
            mTaskKey        = taskKey;
        }

        #endregion

        public string FormName
        {
            get { return mFormName; }
        }

        public string TaskKey
        {
            get { return mTaskKey; }
        }

        /// <summary>
        /// Führt den Delegate verzögert aus. Nützlich, wenn eine Aktion erst Sinn
        /// macht nachdem eine andere Aktion abgeschlossen wurde.
        /// </summary>
        /// <param name="handler"></param>
        /// <param name="delay"></param>
        public static void DelayInvoke(VoidHandler<object> handler, int delay)
        {
            DelayInvoke(handler, delay, null);
        }

        /// <summary>
        /// Führt den Delegate verzögert aus. Nützlich, wenn eine Aktion erst Sinn
        /// macht nachdem eine andere Aktion abgeschlossen wurde.
        /// </summary>
        /// <param name="handler"></param>
        /// <param name="delay"></param>
        /// <param name="nextStep"></param>
        public static void DelayInvoke(VoidHandler<object> handler, int delay, object nextStep)
        {
            // The delay is spent on a thread-pool thread so the caller isn't blocked. The handler
            // runs after at least delay milliseconds.
            ThreadPool.QueueUserWorkItem
            (
                new WaitCallback(DoInvoke), 
                new Triple<VoidHandler<object>, int, object>(handler, delay, nextStep)
            );
        }

        /// <summary>
        /// If the handler's target is a Control that needs marshalling, it is posted to that
        /// control's thread with BeginInvoke. Static handlers and non-control targets run on the
        /// pool thread.
        /// </summary>
        private static void DoInvoke(object aresult)
        {
            Triple<VoidHandler<object>, int, object> result = aresult as Triple<VoidHandler<object>, int, object>;

            VoidHandler<object> handler = result.Value1;
            object nextStep = result.Value3;

            Thread.Sleep(result.Value2);

            Control control = handler.Target as Control;

            if ((control != null) && control.InvokeRequired)
            {
                control.BeginInvoke(handler, nextStep);
            }
            else
            {
                handler.Invoke(nextStep);
            }
        }

        /// <summary>
        /// Gibt an, ob die Aufgabe bereits ausgeführt wurde.
        /// </summary>
        public bool IsActivated
        {
            get { return mIsActivated; }
        }

        /// <summary>
        /// Gibt an, das die Aufgabe gerade ausgeführt wird.
        /// </summary>
        public void Activated()
        {
            mIsActivated = true;
        }

        private VoidHandler<object> mDone;
        /// <summary>
        /// Action that is executed when the task is finished.
        /// </summary>
        /// <param name="value"></param>
        public void Done(VoidHandler<object> value)
        {
            mDone = value;
        }

        /// <summary>
        /// Gibt der Aufgabe Bescheid
        /// </summary>
        /// <param name="delay"></param>
        /// <param name="nextStep"></param>
        public void Done(int delay, object nextStep)
        {
            DelayInvoke(mDone, delay, nextStep);
        }
    }
}
