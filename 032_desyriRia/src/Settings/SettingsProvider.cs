/*
 * Base class that holds one settings object of type T for a binding and runs load, save and delete
 * through the derived DoLoad, DoSave and DoDelete. Each public operation wraps the derived call in
 * a FinishHandler. On success it raises the matching event, and for load or delete it also updates
 * DidLoad; on failure it logs, raises SettingsError and rethrows. Consumers edit a copy from
 * GetClone and hand it back through CommitClone, which stores another copy and saves. Byte-level
 * import, export and commit go through the serializer, and once settings exist the binding can
 * only be replaced by one that checks out equal.
 */
using System;
using System.IO;
using de.syriRia.Common;
using de.syriRia.Common.Settings;
using de.syriRia.Diagnostics;
using de.syriRia.Common.Interfaces;

namespace de.syriRia.Settings {
    public abstract class SettingsProvider<T> : ISettingsProvider where T : class,ICloneable {
    
        #region -- Members --

        /// <summary>
        /// Private event fields behind the public add/remove accessors at the end of the class; the
        /// On... methods invoke them only when handlers are attached.
        /// </summary>
        event EventHandler<SettingsEventArgs> mSettingsLoaded;
        event EventHandler<SettingsEventArgs> mSettingsSaved;
        event EventHandler<SettingsEventArgs> mSettingsDeleted;
        event EventHandler<SettingsEventArgs> mSettingsError;

        [NonSerialized]
        protected bool mDidLoad;
        [NonSerialized]
        protected T mSettings;
        [NonSerialized]
        private ISettingsBinding mBinding;

        #endregion

        #region -- Properties  --

        #region -- ISettings  --

        protected ISettingsSerializer<T> Serializer { get; private set; }

        protected SettingsProviderUsageAttribute SettingsProviderUsage { get; private set; }

        public Type GetSettingsType() {
            return typeof(T);
        }

        #endregion

        #endregion

        #region -- Constructor --

        protected SettingsProvider() {
        }

        /// <summary>
        /// The concrete type itself must carry a SettingsProviderUsageAttribute, because passing
        /// false skips inherited attributes; without it construction throws. The parameterless
        /// constructor skips this check and leaves Serializer and SettingsProviderUsage null.
        /// </summary>
        protected SettingsProvider(ISettingsSerializer<T> serializer) {
            this.Serializer = serializer;

            // SettingsProviderUsage-Attribut
            object[] settingsProviderUsages = this.GetType().GetCustomAttributes(typeof(SettingsProviderUsageAttribute), false);

            // keine Metadaten vorhanden
            if (settingsProviderUsages.Length == 0)
                throw new Exception("Missing SettingsProviderUsageAttribute");

            // set meta data
            this.SettingsProviderUsage = settingsProviderUsages[0] as SettingsProviderUsageAttribute;
        }

        /// <summary>
        /// Stores the given settings without cloning them and without marking them loaded, so
        /// DidLoad stays false.
        /// </summary>
        protected SettingsProvider(ISettingsSerializer<T> serializer, T settings)
            : this (serializer) {
            mSettings = settings;
        }

        #endregion

        #region -- ISettings Accessor --

        public bool DidLoad {
            get {
                return mDidLoad;
            }
        }

        public virtual T Settings {
            get { return mSettings; }
            protected set { mSettings = value; }
        }

        #region -- Clone/Commit --

        /// <summary>
        /// Loads lazily on first access. Because Load rethrows on failure, a null result here means
        /// the load completed but left Settings null. The returned clone can be edited without
        /// touching the held settings.
        /// </summary>
        public virtual T GetClone() {
            // Settings gibt es nicht?
            if (this.Settings == null)
                this.Load();

            // laden ergab keine einstellungen?
            if (this.Settings == null)
                return null;

            return (T)this.Settings.Clone();
        }

        /// <summary>
        /// The argument is cloned, so the caller's object stays separate from the stored one.
        /// DidLoad is set before Save, so if saving throws, the committed values remain in place
        /// and the exception reaches the caller.
        /// </summary>
        public virtual void CommitClone(T settings) {
            // eine kopie der einstellungen wird übernommen und gespeichert
            this.Settings = (T)settings.Clone();
            mDidLoad = true;

            this.Save();
        }

        #endregion

        #endregion

        #region -- ISettingsProvider Members --

        ISettingsBinding ISettingsProvider.Binding {
            get { return this.Binding; }
            set { this.Binding = value; }
        }

        /// <summary>
        /// When nothing was assigned, this lazily creates a default SettingsBinding with all IDs 0
        /// and a null name.
        /// </summary>
        protected ISettingsBinding Binding {
            get {
                if(mBinding == null) {
                    mBinding = new SettingsBinding(); //Local
                }

                return mBinding;
            }
            // Once settings are present, the binding may only be set again to a value that equals
            // it after SettingsTrustee.CheckBinding. The accepted value is passed through
            // CheckBinding, so the stored binding may differ from the value assigned.
            set {
                // der wert kann nie null sein
                if(value == null)
                    throw new NullReferenceException();

                // wenn wir bereits einstellungen durch load geholt wurden und es bereits
                // einen eigenen binder gibt, so darf der nicht geändert werden
                if(this.Settings != null && this.Binding != null && !this.Binding.Equals(SettingsTrustee.CheckBinding(this.SettingsProviderUsage, value))) {
                    // A conflicting binding is rejected before mBinding is written, so the
                    // previous binding stays in place.
                    throw new InvalidOperationException();
                }

                // wir müssen den binder abändern für erlaubte services
                mBinding = SettingsTrustee.CheckBinding(this.SettingsProviderUsage, value);
            }
        }

         #endregion

        #region -- FinishHandler --

        /// <summary>
        /// Pairs a success callback and an error callback that fire at most once, because both are
        /// cleared after either runs. Clone hands the callbacks to a copy and clears the original,
        /// so only the holder of the clone can still fire them.
        /// </summary>
        protected sealed class FinishHandler {
            private VoidVoidHandler SuccessHandler;
            private VoidHandler<Exception> ErrorHandler;

            public FinishHandler(VoidVoidHandler success, VoidHandler<Exception> error) {
                this.SuccessHandler = success;
                this.ErrorHandler = error;
            }

            public void Success() {
                if (SuccessHandler != null)
                    SuccessHandler();
                Clear();
            }

            public void Error(Exception ex) {
                if (ErrorHandler != null)
                    ErrorHandler(ex);
                Clear();
            }

            private void Clear() {
                SuccessHandler = null;
                ErrorHandler = null;
            }

            public FinishHandler Clone() {
                FinishHandler clone = (FinishHandler)this.MemberwiseClone();
                this.Clear();
                return clone;
            }
        }

        #endregion

        #region -- SettingsProvider Members  --

        #region -- Load --

        /// <summary>
        /// Runs DoLoad synchronously and reports success as soon as it returns. If DoLoad has
        /// already used the handler or taken its callbacks with Clone, this later call finds them
        /// cleared and does nothing.
        /// </summary>
        public void Load() {
            FinishHandler handler = new FinishHandler(delegate() {
                mDidLoad = true;
                OnSettingsLoaded(new SettingsEventArgs());
            }, delegate(Exception ex) {
                OnSettingsError(new SettingsEventArgs(ex));
            });

            try {
                this.DoLoad(handler);
                handler.Success();
            }
            catch(Exception ex) {
                // The exception is logged and reported to SettingsError listeners, then rethrown
                // with its original stack, so callers still see the failure.
                Verboser.WriteLineError(ex);

                handler.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Derived classes do the actual loading here; GetClone treats Settings still being null
        /// afterwards as no settings.
        /// </summary>
        protected abstract void DoLoad(FinishHandler end);

        #endregion

        #region -- Save --

        /// <summary>
        /// Follows the same pattern as Load, but success only raises SettingsSaved and leaves
        /// DidLoad alone.
        /// </summary>
        public void Save() {
            FinishHandler handler = new FinishHandler(delegate() {
                OnSettingsSaved(new SettingsEventArgs());
            }, delegate(Exception ex) {
                OnSettingsError(new SettingsEventArgs(ex));
            });

            try {
                this.DoSave(handler);
                handler.Success();
            }
            catch(Exception ex) {
                Verboser.WriteLineError(ex);

                handler.Error(ex);
                throw;
            }
        }

        protected abstract void DoSave(FinishHandler end);

        #endregion

        #region -- Delete --

        /// <summary>
        /// On success, DidLoad becomes false, SettingsDeleted is raised, and then
        /// SettingsTrustee.UnloadSettings is called for this binding. The Settings field itself is
        /// not cleared here.
        /// </summary>
        public void Delete() {
            FinishHandler handler = new FinishHandler(delegate() {
                mDidLoad = false;
                OnSettingsDeleted(new SettingsEventArgs());
                SettingsTrustee.UnloadSettings<T>(this.Binding); 
            }, delegate(Exception ex) {
                OnSettingsError(new SettingsEventArgs(ex));
            });

            try {
                this.DoDelete(handler);
                handler.Success();
            }
            catch(Exception ex) {
                Verboser.WriteLineError(ex);

                handler.Error(ex);
                throw;
            }
        }

        protected abstract void DoDelete(FinishHandler end);

        #endregion
        
        #region -- Export --

        /// <summary>
        /// Failures while serializing or writing, including a missing serializer, are swallowed and
        /// only flagged on the message, which is displayed in both cases. Nothing is rethrown.
        /// </summary>
        public virtual void ExportToFile(string filename) {
            ImportExportMessage message = new ImportExportMessage();
            message.Typ = ImportExportMessageTyp.Export;

            try {
                File.WriteAllBytes(filename, this.SerializeSettings(this.Settings));
            }
            catch {
                message.SetError();
            }
            finally {
                message.Display();
            }
        }

        #endregion
        #region -- Import --

        /// <summary>
        /// Returns the deserialized settings, or null when reading or deserializing fails. With
        /// commitSettings, a clone is committed and saved; a failure there is also only flagged,
        /// and the deserialized object is still returned.
        /// </summary>
        public virtual T ImportFromFile(string filename, bool commitSettings) {
            ImportExportMessage message = new ImportExportMessage();
            message.Typ = ImportExportMessageTyp.Import;

            T settings = null;
            try {
                settings = this.DeserializeSettings(File.ReadAllBytes(filename));

                if(commitSettings)
                    this.CommitClone(settings);
            }
            catch {
                message.SetError();
            }
            finally {
                message.Display();
            }

            return settings;
        }

        object ISettingsProvider.ImportFromFile(string filename, bool commitSettings) {
            return this.ImportFromFile(filename, commitSettings);
        }

        #endregion

        #region -- Data --

        /// <summary>
        /// Throws InvalidOperationException when no serializer was given, as after the
        /// parameterless constructor.
        /// </summary>
        protected byte[] SerializeSettings(T settings) {
            // es gibt keinen serializer des providers, der die entsprechende aufgabe übernimmt
            if (Serializer == null)
                throw new InvalidOperationException(); // diese methode darf nicht hier im provider sondern im entsprechenden provider-klasse abgearbeitet werden

            return Serializer.SerializeSettings(settings);
        }

        protected T DeserializeSettings(byte[] data) {
            // es gibt keinen serializer des providers, der die entsprechende aufgabe übernimmt
            if (Serializer == null)
                throw new InvalidOperationException(); // diese methode darf nicht hier im provider sondern im entsprechenden provider-klasse abgearbeitet werden

            return Serializer.DeserializeSettings(data);
        }

        /// <summary>
        /// Incoming bytes always go through deserialization and CommitClone, so they end up cloned,
        /// stored, marked loaded and saved.
        /// </summary>
        void ISettingsProvider.CommitData(byte[] data) {
            // zum commit werden die einstellungen immer deserialisiert
            this.CommitClone(this.DeserializeSettings(data));
        }

        /// <summary>
        /// Serializes the current settings as held, without loading them first.
        /// </summary>
        byte[] ISettingsProvider.GetData() {
            return this.SerializeSettings(this.Settings);
        }

        #endregion
        #endregion

        #region -- Settings-External-Notification --

        protected virtual void OnSettingsLoaded(SettingsEventArgs e) {
            if (mSettingsLoaded != null)
                mSettingsLoaded(this, e);
        }

        protected virtual void OnSettingsSaved(SettingsEventArgs e) {
            if (mSettingsSaved != null)
                mSettingsSaved(this, e);
        }

        protected virtual void OnSettingsDeleted(SettingsEventArgs e) {
            if (mSettingsDeleted != null)
                mSettingsDeleted(this, e);
        }

        protected virtual void OnSettingsError(SettingsEventArgs e) {
            if (mSettingsError != null)
                mSettingsError(this, e);
        }

        public event EventHandler<SettingsEventArgs> SettingsLoaded {
            add { mSettingsLoaded += value; }
            remove { mSettingsLoaded -= value; }
        }

        public event EventHandler<SettingsEventArgs> SettingsSaved {
            add { mSettingsSaved += value; }
            remove { mSettingsSaved -= value; }
        }

        public event EventHandler<SettingsEventArgs> SettingsDeleted {
            add { mSettingsDeleted += value; }
            remove { mSettingsDeleted -= value; }
        }

        public event EventHandler<SettingsEventArgs> SettingsError {
            add { mSettingsError += value; }
            remove { mSettingsError -= value; }
        }

        #endregion

        #region -- ISettingsProvider Members --
        
        /// <summary>
        /// True once Settings is non-null, whether it came from loading, the constructor or a
        /// commit.
        /// </summary>
        public bool HasSettings {
            get { return this.Settings != null; }
        }

        #endregion
    }
}
