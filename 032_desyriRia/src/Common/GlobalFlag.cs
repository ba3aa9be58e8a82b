using System.Threading;

namespace de.syriRia.Common
{
    /// <summary>
    /// Klasse zum Setzen von globalen Flags, die von mehreren Anwendungen erkannt werden könnnen.
    /// </summary>
    public class GlobalFlag : System.IDisposable
    {
        private string mName = null;

        /// <summary>
        /// Name des Flags
        /// </summary>
        public string Name
        {
            get { return mName; }
            private set { mName = value; }
        }

        /// <summary>
        /// Named event in the kernel namespace, so other processes using the same name open the
        /// same object.
        /// </summary>
        private EventWaitHandle mHandle = null;

        /// <summary>
        /// WaitHandle
        /// </summary>
        public EventWaitHandle Handle
        {
            get { return mHandle; }
            private set { mHandle = value; }
        }

        private bool mCreated = false;

        /// <summary>
        /// Flags, die ein OS-Objekt repräsentieren, haben
        /// eine Lebenszeit (ref count). Die Property "Created" gibt
        /// an, ob man selbst das OS-Objekt erstellt hat (Lebenszeit 1).
        /// </summary>
        public bool Created
        {
            get { return mCreated; }
            private set { mCreated = value; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="globalName">Einen Eindeutigen Namen für das Flag</param>
        public GlobalFlag(string globalName) : this(globalName, true)
        {
        }

        /// <summary>
        /// The initial state is applied only if this call creates the OS object. An existing event
        /// keeps its current state, and Created then reports false.
        /// </summary>
        private GlobalFlag(string globalName, bool initial)
        {
            Name = globalName;

            bool created = false;
            // ManualReset keeps the event signalled after a wait, so reading IsSet never clears
            // the flag for other processes.
            Handle = new EventWaitHandle(initial, EventResetMode.ManualReset, globalName, out created);
            Created = created;
        }

        /// <summary>
        /// Intialisiert einen Flag-Dispose mit "false". Das heißt bei globalen Flags, die per Static-Dispose
        /// zerstört werden, muß erst ein mal mit true "Set" auf das Flag gesetzt werten.
        /// Wenn nicht, dann wird Set mit "false" erkannt.
        /// </summary>
        public static bool IsFlagSet(string name)
        {
            GlobalFlag flag = null;

            // Opens the event with initial false. If no one else holds it, a fresh unsignalled
            // event is created and reports false, then is closed again by the finally block.
            try
            {
                flag = new GlobalFlag(name, false);
                return flag.IsSet;
            }
            catch (System.UnauthorizedAccessException)
            {
                // Die Exceptiones beschreiben die jeweilige Race Conditions auf verschiedene Objekte,
                // die "EventWaitHandle"s liegen im Kernel-Object-Namespace und werden von vielen Threads gleichzeitig
                // aufgerufen.
                // Die Anwesenheit des Flags wird dann so interpretiert als ob es gesetzt wäre.
                return true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (flag != null)
                    flag.Dispose();
            }
        }

        /// <summary>
        /// Zeigt an, ob das Flag gesetzt wurde.
        /// </summary>
        public bool IsSet
        {
            get
            {
                // Zero timeout means the state is polled and never blocks.
                return Handle.WaitOne(0, false);
            }
        }

        /// <summary>
        /// The Dispose Method
        /// </summary>
        public void Dispose()
        {
            // Closing the last handle in any process destroys the OS object, and after that the
            // flag reads as not set. Calling Dispose twice is harmless.
            if (Handle != null)
            {
                Handle.Close();
                Handle = null;
            }
        }
    }
}
