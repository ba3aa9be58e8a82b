/*
 * Holds per-module capability switches, with remote scanning in a terminal session off and saving
 * on by default, and makes them serializable, cloneable and disposable. Serialization in both
 * directions is handed to Utility.GetObjectData and Utility.SetObjectData. Disposal goes through
 * one private Dispose(bool) that runs two overridable hooks, both empty here.
 */
using System;
using System.Runtime.Serialization;

namespace de.syriRia.Common {
    [Serializable]
    public class ModuleCapabilities : ISerializable, ICloneable, IDisposable {
        #region fields

        private bool mAllowRemoteScanInTS = false;
        private bool mCanSave = true;

        #endregion


        #region initialization methods

        /// <summary>
        /// Constructor
        /// </summary>
        public ModuleCapabilities() {
        }
        /// <summary>
        /// Serialized Constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected ModuleCapabilities(SerializationInfo info, StreamingContext context) {
            // Field initializers run before this body, so any value Utility does not set keeps its
            // default.
            Utility.SetObjectData(this, info, context);
        }
        #endregion

        #region destructor

        ~ModuleCapabilities() {
            this.Dispose(false);
        }
        #endregion

        #region dispose region
        /// <summary>
        /// Dispose() calls this with true, and then both hooks run; the finalizer calls it with
        /// false, and then only FreeManagedObjects runs.
        /// </summary>
        private void Dispose(bool disposing) {
            if (disposing) {
                this.FreeUnmanagedObjects();
            }
            this.FreeManagedObjects();
        }

        protected virtual void FreeUnmanagedObjects() {

        }

        protected virtual void FreeManagedObjects() {

        }
        #endregion region

        #region properties
        /// <summary>
        /// gets or sets whether remote scanning in terminal session is allowed
        /// default: false
        /// </summary>
        public bool AllowRemoteScanInTS {
            get { return mAllowRemoteScanInTS; }
            set { mAllowRemoteScanInTS = value; }
        }
        public bool CanSave {
            get { return mCanSave; }
            set { mCanSave = value; }
        }
        #endregion

        #region serialization and interface implementations
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            Utility.GetObjectData(this, info, context);
        }

        /// <summary>
        /// MemberwiseClone gives a shallow copy; with only bool fields here the clone shares no
        /// state, but reference fields added by a subclass would be shared.
        /// </summary>
        public object Clone() {
            return this.MemberwiseClone();
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
