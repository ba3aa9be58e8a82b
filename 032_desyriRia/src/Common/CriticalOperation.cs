using System;

namespace de.syriRia.Common
{
    /// <summary>
    /// Stellt eine zentrale kritische Operation dar.
    /// </summary>
    /// <example>
    /// <code lang="C#">
    /// class CriticalSection : CriticalOperation&lt;CriticalSection&gt;
    /// {}
    /// </code>
    /// </example>
    public abstract class CriticalOperation<T> : IDisposable
        where T : CriticalOperation<T>, new()
    {
        #region Fields

        /// <summary>
        /// Anzahl der aktuell laufenden kritischen Operationen.
        /// </summary>
        private static int Count = 0;

        /// <summary>
        /// Static fields are separate for each closed generic type. Each derived T therefore has
        /// its own counter, lock and block flag.
        /// </summary>
        private static bool PreventsEnter;
        private static string mMessage;
        private static readonly object SyncRoot = new object();

        #endregion
        #region Constructors

        /// <summary>
        /// Verhindert das erstellen von neuen Instanzen
        /// außerhalb dieser Klasse.
        /// </summary>
        protected CriticalOperation() { }
        #endregion
        #region Properties

        public static string Message
        {
            get { return mMessage; }
            set { mMessage = value; }
        }

        /// <summary>
        /// Startet eine kritische Operation.
        /// Wirft eine Exception falls die Operation gesperrt ist.
        /// </summary>
        /// <remarks>
        /// Die Funktion wirft nur eine Exception falls
        /// <see cref="PreventEnter()"/> zuvor aufgerufen wurde.
        /// Ansonsten wird einfach die aktuelle Anzahl an Instanzen
        /// die diese Klasse erstellt haben erhöht.
        /// </remarks>
        public static T Enter()
        {
            // The check and the increment happen under one lock, so no operation can start once
            // PreventEnter has returned. The caller must dispose the returned instance, e.g. in a
            // using block, or IsEntered stays true.
            lock (SyncRoot)
            {
                if (!PreventsEnter)
                {
                    Count++;
                    return new T();
                }
                else
                {
                    // The exception text is whatever Message holds, possibly null.
                    throw new Exception(Message);
                }
            }
        }

        /// <summary>
        /// Gibt an ob gerade eine kritische Operation läuft.
        /// </summary>
        /// <value>
        /// <para>true wenn eine kritische Operation aktuell ausgeführt wird</para>
        /// <para>ansonsten false</para>
        /// </value>
        public static bool IsEntered
        {
            get { return Count > 0; }
        }

        /// <summary>
        /// Ermittelt, ob aktuell eine kritische Operation vorgenommen werden kann.
        /// </summary>
        /// <value>
        /// <para>true für eine kritische Operation zugelassen.</para>
        /// <para>Ansonsten false.</para>
        /// </value>
        public static bool CanEnter
        {
            get { return !PreventsEnter; }
        }

        /// <summary>
        /// Verhindert das Enter für kritische Sektionen.
        /// </summary>
        public static void PreventEnter()
        {
            lock (SyncRoot)
            {
                // Operations already entered continue. IsEntered stays true until each of them has
                // been disposed.
                PreventsEnter = true;
            }
        }

        /// <summary>
        /// Schaltet das verhindern der kritischen Enter-Operationen aus.
        /// </summary>
        public static void AllowEnter()
        {
            lock (SyncRoot)
            {
                PreventsEnter = false;
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Verlässt eine kritische Operation.
        /// </summary>
        private void Leave()
        {
            lock (SyncRoot)
            {
                // Count never drops below zero.
                if (Count > 0)
                {
                    Count--;
                }
            }
        }
        #endregion
        #region Members from IDisposable

        /// <summary>
        /// Verlässt die Sektion.
        /// </summary>
        public void Dispose()
        {
            this.Leave(); //Leave the Critical Section.
        }
        #endregion
    }
}
