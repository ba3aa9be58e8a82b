/*
 * Holds the per-domain server state that plugins share: the database provider, customize actions,
 * ids that are set after construction, an ordered list of save-document action providers, storage
 * managers, product settings and a license manager. AddSaveDocumentActionProvider orders providers
 * by their declared dependencies as they arrive. A set of named read/write locks decides through
 * CanWrite whether a caller may write. GetAccessor maps a document status to a storage accessor.
 * The nested settings binding ties each binding to this domain by comparing domain keys.
 */
using de.syriRia.Common;
using static de.syriRia.Common.BulkData;
using de.syriRia.Common.Database;
using de.syriRia.Common.Interfaces;
using de.syriRia.Settings;
using System;
using System.Collections.Generic;

namespace de.syriRia.Net.Database
{
    /// <summary>
    /// Wird bei login-event im Server erzeugt,
    /// ist allen ServerPlugins bekannt und wird der Login-Anfrage beigepackt.
    /// </summary>
    public sealed class DomainState : IDomainState, ISettingsBindingCreator
    {
        #region fields

        /// <summary>
        /// Set through SetDomain after construction, so Domain returns null until then; the
        /// settings binding Equals reads its Key.
        /// </summary>
        private IDomainSettings mDomain;
        /// <summary>
        /// These three ids stay 0 until their setters run; ServerArbeitsstationId also becomes the
        /// workstation of bindings made by the parameterless and one-argument
        /// CreateSettingsBinding.
        /// </summary>
        private int mProduktGruppeId;
        private int mFirmaBasisId;
        private int mServerArbeitsstationId;

        private DbProvider mDbProvider;
        private ICustomizeActions mCustomizeActions;
        /// <summary>
        /// Kept in dependency order by AddSaveDocumentActionProvider; the list itself is exposed,
        /// so items added to it directly bypass that ordering.
        /// </summary>
        private List<ISaveDocumentActionProvider> mSaveActionProvider = new List<ISaveDocumentActionProvider>();
        /// <summary>
        /// Keyed by fixed key strings; GetAccessor reads the archive and filing managers from here.
        /// </summary>
        private Dictionary<string, IStorageManager> mStorageManager = new Dictionary<string, IStorageManager>();
        private Dictionary<int, Dictionary<int, object>> mCache = new Dictionary<int, Dictionary<int, object>>();
        /// <summary>
        /// Maps each lock originator to its reason text; any entry makes the state read-only for
        /// every caller except, in CanWrite, the single holder.
        /// </summary>
        private Dictionary<string, string> mReadWriteLocks = new Dictionary<string, string>();
        private IStorageAccessor mLegacyArchiveAccessor;

        private ProductDomainSettingsList mProductDomainSettings = new ProductDomainSettingsList();

        private MdLicenseManager mLicenseManager;

        #endregion fields

        public DomainState(DbProvider dbProvider, ICustomizeActions customizeActions)
        {
            this.mDbProvider = dbProvider;
            this.mCustomizeActions = customizeActions;

            // The license manager receives this instance after the provider and customize actions
            // have been stored.
            this.mLicenseManager = new MdLicenseManager(this);
        }

        #region Eigenschaften

        public IDomainSettings Domain => this.mDomain;

        public void SetDomain(IDomainSettings domain) => this.mDomain = domain;

        public int ProduktGruppeId
        {
            get { return this.mProduktGruppeId; }
        }

        public void SetProduktGruppeId(int id) => this.mProduktGruppeId = id;

        public int FirmaBasisId
        {
            get { return this.mFirmaBasisId; }
        }

        public void SetFirmaBasisId(int id) => this.mFirmaBasisId = id;

        public int ServerArbeitsstationId
        {
            get { return this.mServerArbeitsstationId; }
        }

        public void SetServerArbeitsstationId(int id) => this.mServerArbeitsstationId = id;

        /// <summary>
        /// Hiermit kann über den Provider direkt selected oder exceuted Statements ausgeführt werden.
        /// </summary>
        public DbProvider DbProvider
        {
            get { return this.mDbProvider; }
        }

        public ICustomizeActions CustomizeActions
        {
            get { return this.mCustomizeActions; }
        }

        /// <summary>
        /// Liste der Plugins, die die Dokumenten aktionen liefern.
        /// </summary>
        public List<ISaveDocumentActionProvider> SaveActionProvider
        {
            get { return this.mSaveActionProvider; }
        }

        /// <summary>
        /// Fügt einen neuen SaveDocumentActionProvider hinzu.
        /// Die Reihnfolge ist dabei zu beachten.
        /// </summary>
        /// <param name="saveDocumentActionProvider"></param>
        public void AddSaveDocumentActionProvider(ISaveDocumentActionProvider saveDocumentActionProvider)
        {
            // exists marks a duplicate key; i is the insert position, and -1 means append at the
            // end.
            bool exists = false;
            int i = -1;

            //Prüfen ob der provider schon vorhanden ist
            for (int x = 0; x < this.SaveActionProvider.Count; x++)
            {
                // Providers are identified by Key; a provider whose key is already present is
                // ignored, not replaced.
                if (this.SaveActionProvider[x].Key == saveDocumentActionProvider.Key)
                {
                    exists = true;
                    break;
                }
            }

            if (exists == false)
            {
                var depListOfNewItem = new List<Guid>(saveDocumentActionProvider.DependsOn);

                // i ends as one past the last existing provider that the new one depends on.
                // Example: list [A, B, C], new N depends on A and B; i becomes 2 and N lands
                // between B and C.
                for (int x = 0; x < this.SaveActionProvider.Count; x++)
                {
                    if (depListOfNewItem.Contains(this.SaveActionProvider[x].Key))
                        i = x + 1;
                }

                // Runs only when none of the new provider's dependencies are present: it goes
                // directly before the first provider that lists it in DependsOn. Example: [A, B]
                // where B depends on N gives i = 1, so the list becomes [A, N, B].
                if (i == -1)
                {
                    for (int x = 0; x < this.SaveActionProvider.Count; x++)
                    {
                        var depList = new List<Guid>(this.SaveActionProvider[x].DependsOn);
                        if (depList.Contains(saveDocumentActionProvider.Key))
                        {
                            i = x;
                            break;
                        }
                    }
                }

                // With no dependency link in either direction, the provider is appended.
                if (i == -1)
                {
                    this.SaveActionProvider.Add(saveDocumentActionProvider);
                }
                else
                {
                    this.SaveActionProvider.Insert(i, saveDocumentActionProvider);
                }
            }
        }

        #endregion Eigenschaften

        #region Cache

        public object GetCachedObject(int tableId, int id)
        {
            return null;
        }

        public void SetCachedObject(int tableId, int id, object item)
        {
        }

        #endregion Cache

        #region ReadWriteLock

        public bool IsReadWriteLocked
        {
            // True as soon as any originator holds a lock.
            get { return mReadWriteLocks.Count > 0; }
        }

        public string ReadWriteLockReason
        {
            get
            {
                if (IsReadWriteLocked)
                {
                    List<string> l = new List<string>(mReadWriteLocks.Values);
                    // All lock reasons are joined with CRLF, one line per originator; the property
                    // returns null when no lock exists.
                    return string.Join("\r\n", l.ToArray());
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Setzt (jeweils für eine Anwendung) ein lock (nur Lesen).
        /// </summary>
        /// <param name="reason">Bei der Benutzeroberfläche sollte der Text bereits übersetzt sein</param>
        /// <param name="orignator">Es kann jede beliebige Zeichenkette angegeben werden, muss lokal eindeutig sein.</param>
        public void SetReadWriteLock(string reason, string orignator)
        {
            // Setting a lock again for the same originator replaces its reason, so each originator
            // holds at most one lock.
            if (mReadWriteLocks.ContainsKey(orignator) == false)
            {
                mReadWriteLocks.Add(orignator, reason);
            }
            else
            {
                mReadWriteLocks[orignator] = reason;
            }
        }

        /// <summary>
        /// Es wird geprüft, ob ein lock (nur Lesen) für ein Aufrufer ist.
        /// </summary>
        /// <param name="originator">Es kann jede beliebige Zeichenkette angegeben werden, muss lokal eindeutig sein.</param>
        /// <returns></returns>
        public bool GetIsReadWriteLocked(string originator)
        {
            string x;

            // True when this originator holds a lock, whatever other originators hold; the reason
            // itself is discarded.
            return mReadWriteLocks.TryGetValue(originator, out x);
        }

        /// <summary>
        /// Hiermit kann der read/write lock wieder gelöscht werden.
        /// </summary>
        /// <param name="originator">Es kann jede beliebige Zeichenkette angegeben werden, muss lokal eindeutig sein.</param>
        public void ClearReadWriteLock(string originator)
        {
            // Removing an originator that holds no lock has no effect.
            mReadWriteLocks.Remove(originator);
        }

        /// <summary>
        /// Es wird geprüft, ob lesen/schreiben im allgemeinen erlaubt ist.
        /// </summary>
        /// <param name="originator">Es kann jede beliebige Zeichenkette angegeben werden, muss lokal eindeutig sein.</param>
        /// <returns></returns>
        public bool CanWrite(string originator)
        {
            // Writing is allowed when no lock exists or when the caller holds the only lock.
            // Example: with a lock from X only, CanWrite(X) is true and CanWrite(Y) is false; once
            // Y also locks, CanWrite(X) is false too. A null originator can write only while no
            // lock exists.
            return mReadWriteLocks.Count == 0 ||
                (
                    mReadWriteLocks.Count == 1 && originator != null && mReadWriteLocks.ContainsKey(originator)
                );
        }

        #endregion ReadWriteLock

        /// <summary>
        /// GetAccessor returns this for the deleted, read-only, transfer and verification archive
        /// states; it stays null until assigned.
        /// </summary>
        public IStorageAccessor LegacyArchiveAccessor
        {
            get { return mLegacyArchiveAccessor; }
            set { mLegacyArchiveAccessor = value; }
        }

        /// <summary>
        /// The dictionary itself is returned, so callers register managers by adding to it.
        /// </summary>
        public Dictionary<string, IStorageManager> StorageManager
        {
            get { return mStorageManager; }
        }

        /// <summary>
        /// Der Speicher-Manager (StorageAccessor) mit dem entsprechenden Status zurückgegeben.
        /// Wenn Status ArchiveTransfer, dannn wird immer der Legacy-Accessor zurückgegeben.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public IStorageAccessor GetAccessor(Status status)
        {
            // Statuses not handled in the switch leave ret null.
            IStorageAccessor ret = null;

            switch (status)
            {
                case Status.Archive:
                    // The indexer throws KeyNotFoundException when no manager is registered under
                    // this key; the registered manager itself serves as the accessor.
                    ret = StorageManager["BB7C1D9E-063A-4c46-A2B5-277D60A7704C"];
                    break;

                case Status.Filing:
                    ret = StorageManager["BEB3CA8E-0784-452e-B900-2D7EDD78717A"];
                    break;

                case Status.ArchiveDeleted:
                case Status.ArchiveReadOnly:
                case Status.ArchiveTransfer:
                case Status.ArchiveVerification:
                    ret = LegacyArchiveAccessor;
                    break;
            }

            return ret;
        }

        #region Produktspezifische Settings

        /// <summary>
        /// Starts as an empty list and is replaced as a whole by SetProductDomainSettingsList;
        /// UserDomainState reads entries from it by internal product id.
        /// </summary>
        public IProductDomainSettingsList ProductDomainSettingsList { get => this.mProductDomainSettings; }

        public void SetProductDomainSettingsList(ProductDomainSettingsList list)
        {
            this.mProductDomainSettings = list;
        }

        #endregion Produktspezifische Settings

        #region Lizens

        public MdLicenseManager LicenseManager { get => this.mLicenseManager; }

        #endregion Lizens

        #region ISettingsBindingCreator Member

        public ISettingsBinding CreateSettingsBinding()
        {
            // Delegates with device id 0.
            return this.CreateSettingsBinding(0);
        }

        public ISettingsBinding CreateSettingsBinding(int geraetId)
        {
            // Binds to the server workstation with user id 0.
            return new DomainStateSettingsBinding(mServerArbeitsstationId, 0, geraetId, this);
        }

        public ISettingsBinding CreateSettingsBinding(int arbeitsstationId, int benutzerId, int geraetId, string name)
        {
            // Name is assigned through ISettingsBindingSetter, so the binding must implement that
            // interface or the cast throws InvalidCastException.
            ISettingsBinding ret = new DomainStateSettingsBinding(arbeitsstationId, benutzerId, geraetId, this);
            ((ISettingsBindingSetter)ret).Name = name;
            return ret;
        }

        /// <summary>
        /// A settings binding that keeps the domain state that created it, so that bindings with
        /// equal ids from different domains can be told apart.
        /// </summary>
        class DomainStateSettingsBinding : SettingsBinding, IDomainStateSettingsBinding
        {
            public DomainStateSettingsBinding(int arbeitsstationId, int benutzerId, int geraetId, IDomainState domainState)
                : base(arbeitsstationId, benutzerId, geraetId)
            {
                this.DomainState = domainState;
            }

            public IDomainState DomainState { get; private set; }

            public override bool Equals(object obj)
            {
                // Base equality on the binding ids must hold first; the domain check only narrows
                // it.
                if (base.Equals(obj) == false)
                    return false;

                string domainKey = null;
                IDomainStateSettingsBinding other = obj as IDomainStateSettingsBinding;

                // The other binding may come from a UserDomainState, in which case the key is
                // reached through its user domain state.
                if (other == null || other.DomainState == null)
                {
                    IUserDomainStateSettingsBinding user = obj as IUserDomainStateSettingsBinding;
                    if (user != null && user.UserDomainState != null)
                    {
                        domainKey = user.UserDomainState.DomainState.Domain.Key;
                    }
                }
                else
                {
                    domainKey = other.DomainState.Domain.Key;
                }

                // If neither kind of binding yields a key, domainKey stays null and matches only
                // when this domain's key is null as well.
                if (domainKey != this.DomainState.Domain.Key)
                {
                    return false;
                }

                return true;
            }
        }

        #endregion ISettingsBindingCreator Member
    }
}
