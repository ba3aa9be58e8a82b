/*
 * Holds two flags fixed in the constructor: whether an archived item stays in the database and
 * whether it stays in its container. Its storage update status is Archived in every case.
 */
using de.syriRia.Common.IO;

namespace de.syriRia.Common {
    public class ArchiveExtension : IStorageStatus {
        private bool mKeepInDB;
        private bool mKeepInContainer;

        //=== Konstruktor ===//
        public ArchiveExtension(bool keepInDB, bool keepInStorage) {
            mKeepInDB = keepInDB;
            mKeepInContainer = keepInStorage;
        }
        #region --  Properties  --
        //=== Eigenschaften ===// 
        public bool KeepInDB {
            get { return mKeepInDB; }
        }

        public bool KeepInContainer {
            get { return mKeepInContainer; }
        }

        public StorageItemStatus StorageUpdateStatus {
            get { return StorageItemStatus.Archived; }
        }
        #endregion
    }
}
