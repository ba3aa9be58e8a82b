/*
 * Loads the SMS account credentials from SMSAccount.txt in SMSFolder.RootFolder, where the first
 * three lines hold the encrypted user name, password and reference number. Read trims each line,
 * keeps the encrypted text and its Encryptor.Decrypt result side by side, and throws when there
 * are fewer than three lines; ReadOrDefault logs any failure through SMSFolder.Log and returns an
 * empty account instead. Save writes strings that must already be encrypted.
 */
using de.syriRia.Settings;
using System;
using System.IO;

namespace de.syriRia.Terminplaner
{
    public class SMSAccount
    {
        private string mUserNameEncrypted;
        private string mUserName;
        private string mPasswordEncrypted;
        private string mPassword;
        private string mReferenceNumberEncrypted;
        private string mReferenceNumber;

        public string UserNameEncrypted
        {
            get { return mUserNameEncrypted; }
            set { mUserNameEncrypted = value; }
        }

        public string UserName
        {
            get { return mUserName; }
            // The plain values have private setters and are filled only by Read.
            private set { mUserName = value; }
        }

        public string PasswordEncrypted
        {
            get { return mPasswordEncrypted; }
            set { mPasswordEncrypted = value; }
        }

        public string Password
        {
            get { return mPassword; }
            private set { mPassword = value; }
        }

        public string ReferenceNumberEncrypted
        {
            get { return mReferenceNumberEncrypted; }
            set { mReferenceNumberEncrypted = value; }
        }

        public string ReferenceNumber
        {
            get { return mReferenceNumber; }
            private set { mReferenceNumber = value; }
        }

        private static string AccountFile
        {
            get { return Path.Combine(SMSFolder.RootFolder, "SMSAccount.txt"); }
        }

        /// <summary>
        /// Private, so instances come only from Read or ReadOrDefault.
        /// </summary>
        private SMSAccount()
        {
        }

        public static SMSAccount Read()
        {
            SMSAccount result = new SMSAccount();
            var lines = File.ReadAllLines(AccountFile);
            // Needs at least three lines; any further lines are ignored.
            if (lines.Length > 2)
            {
                result.mUserNameEncrypted = lines[0].Trim();
                result.UserName = Encryptor.Decrypt(result.UserNameEncrypted);
                result.PasswordEncrypted = lines[1].Trim();
                result.Password = Encryptor.Decrypt(result.PasswordEncrypted);
                result.ReferenceNumberEncrypted = lines[2].Trim();
                result.ReferenceNumber = Encryptor.Decrypt(result.ReferenceNumberEncrypted);
            }
            else
            {
                throw new InvalidOperationException(string.Format("SMS-Account file contains invalid data: {0}", AccountFile));
            }

            return result;
        }

        /// <summary>
        /// Catches every exception from reading or decrypting, including a missing file, so the
        /// returned account may have all properties null and callers must check them before use.
        /// </summary>
        public static SMSAccount ReadOrDefault()
        {
            SMSAccount result = null;
            try
            {
                result = Read();
            }
            catch (Exception exc)
            {
                SMSFolder.Log(exc.ToString());
                result = new SMSAccount();
            }

            return result;
        }

        public static void Save(string userEncrypted, string pwEncrypted, string refNrEncrypted)
        {
            // Replaces the whole file with exactly three lines, in the order Read expects.
            File.WriteAllLines(AccountFile, new string[] { userEncrypted, pwEncrypted, refNrEncrypted });
        }
    }
}
