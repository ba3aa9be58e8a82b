/*
 * Holds a client string and a flag saying whether a backup should come first, both set once in the
 * constructor; the private setters keep the values read-only from outside the class.
 */
namespace de.syriRia.Terminplaner
{
    public class AuslöserClientMitBackupWunsch
    {
        private string mAuslöserClient;
        private bool mBackupBefore;

        public AuslöserClientMitBackupWunsch(string auslöserClient, bool backupBefore)
        {
            AuslöserClient = auslöserClient;
            BackupBefore = backupBefore;
        }

        public string AuslöserClient 
        {
            get
            {
                return mAuslöserClient;
            }
            private set
            {
                mAuslöserClient = value;
            }
        }

        public bool BackupBefore
        {
            get
            {
                return mBackupBefore;
            }
            private set
            {
                mBackupBefore = value;
            }
        }
    }
 }
