/*
 * Loads two SMS templates (a reminder and a patient call) from XML settings files in the folder
 * given by Common.Utility.GetFolderPath, falling back to built-in defaults. For each template, a
 * copy of the built-in default is first written to a separate "Default" file if that file does not
 * yet exist. Then the main file is loaded, and if it yields no text, the default is saved under
 * the main name and returned. A salutation is also chosen from a template by a gender code.
 */
namespace de.syriRia.Terminplaner
{
    using Common;
    using System.IO;

    public class SMSVorlagenFactory
    {
        public static void CreateSMSVorlagenIf()
        {
            GetOrCreateSMSVorlage();
            GetOrCreateSMSPatAufrufVorlage();
        }

        public static SMSVorlage GetOrCreateSMSVorlage()
        {
            var strFile = "SMSVorlage.xml";
            // The default file is written before the main file is loaded, so both exist after this
            // call.
            return GetOrCreateSMSVorlage(GetOrCreateDefaultSMSVorlage(SMSVorlage.DefaultErinnerung, strFile), strFile);
        }

        public static SMSVorlage GetOrCreateSMSPatAufrufVorlage()
        {
            string strFile = "SMSPatientenAufruf.xml";
            return GetOrCreateSMSVorlage(GetOrCreateDefaultSMSVorlage(SMSVorlage.DefaultPatientenAufruf, strFile), strFile);
        }

        private static SMSVorlage GetOrCreateSMSVorlage(SMSVorlage vorlageDefault, string fileName)
        {
            string strFolder = Common.Utility.GetFolderPath();

            SMSVorlage vorlage = Common.Utility.LoadSettings<SMSVorlage>(strFolder, fileName, false);

            // A loaded template whose Text is null is treated as missing, so the built-in default
            // replaces it and is saved under the main file name.
            if (vorlage.Text == null)
            {
                vorlage = vorlageDefault;

                Common.Utility.SaveSettings<SMSVorlage>(strFolder, fileName, vorlage, true);
            }

            return vorlage;
        }

        private static SMSVorlage GetOrCreateDefaultSMSVorlage(SMSVorlage vorlageDefault, string file)
        {
            // Inserts "Default" before the extension, so "SMSPatientenAufruf.xml" becomes
            // "SMSPatientenAufrufDefault.xml".
            string strDefaultFile = $"{Path.GetFileNameWithoutExtension(file)}Default{Path.GetExtension(file)}";
            GetOrCreateVorlage(vorlageDefault, strDefaultFile);

            return vorlageDefault;
        }

        private static void GetOrCreateVorlage(SMSVorlage vorlageDefault, string defaultFile)
        {
            try
            {
                string strFolder = Common.Utility.GetFolderPath();

                // An existing default file is never overwritten, so any edits to it are kept.
                if (!File.Exists(Path.Combine(strFolder, defaultFile)))
                {
                    Common.Utility.SaveSettings<SMSVorlage>(strFolder, defaultFile, vorlageDefault, true);
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged and swallowed, so a failed write of the default file does
                // not stop the main template from loading.
                SMSFolder.Log(ex.ToString());
            }
        }

        public static string GibAnrede(SMSVorlage vorlage, string geschlecht)
        {
            string anrede = vorlage.Anrede.AnredeNeutral;

            // The comparison ignores case, so "M" and "W" also match; any other value, including
            // null, keeps the neutral salutation.
            if (string.Compare(geschlecht, "m", true) == 0)
            {
                anrede = vorlage.Anrede.AnredeMaennlich;
            }
            else if (string.Compare(geschlecht, "w", true) == 0)
            {
                anrede = vorlage.Anrede.AnredeWeiblich;
            }

            return anrede;
        }
    }
}
