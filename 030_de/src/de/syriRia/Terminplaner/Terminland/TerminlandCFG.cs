/*
 * Reads and writes mdTerminLand.cfg in the Terminland config folder, which holds the last session
 * ID and the Methode and Versicherung matching strings. FromFile parses key=value lines.
 * UpdateLastSessionID advances the session counter and rewrites the whole file with both sections.
 */
using System;
using System.IO;

namespace de.syriRia.Terminplaner.Terminland
{
    public class TerminlandCFG
    {
        private const string KEY_LASTSESSIONID = "LastSessionID";

        public static string CFGFile
        {
            get
            {
                return Path.Combine(TLLog.TerminlandConfigFolder, "mdTerminLand.cfg");
            }
        }

        private int mLastSessionID;
        public int LastSessionID
        {
            get { return mLastSessionID; }
            set { mLastSessionID = value; }
        }

        public const string KEY_NEUPATIENT = "NeuerPatient";
        private string mNeuPatientMatching;
        public string NeuPatientMatching
        {
            get { return mNeuPatientMatching; }
            set { mNeuPatientMatching = value; }
        }

        /// <summary>
        /// Keys and properties are paired in FromFile and ToFile: Methode goes to MethodenMatching
        /// and Versicherung to VersicherungsMatching.
        /// </summary>
        public const string KEY_VERSICHERUNG = "Versicherung";
        private string mMethodenMatching;
        public string MethodenMatching
        {
            get { return mMethodenMatching; }
            set { mMethodenMatching = value; }
        }

        public const string KEY_METHODE = "Methode";
        private string mVersicherungsMatching;
        public string VersicherungsMatching
        {
            get { return mVersicherungsMatching; }
            set { mVersicherungsMatching = value; }
        }

        /// <summary>
        /// The ID for the session now starting. It is stored only once UpdateLastSessionID runs;
        /// e.g. LastSessionID 41 gives 42 until then.
        /// </summary>
        public int CurrentSessionID
        {
            get { return this.LastSessionID + 1; }
        }

        /// <summary>
        /// Returns null if the file is missing or LastSessionID is not an integer. Keys are
        /// compared case-insensitively but not trimmed; a value keeps any further "=".
        /// </summary>
        public static TerminlandCFG FromFile()
        {
            TerminlandCFG instance = null;
            try
            {
                string[] arrLines = File.ReadAllLines(CFGFile);
                
                instance = new TerminlandCFG();
                foreach (string zeile in arrLines)
                {
                    string[] item = zeile.Split(new[] { '=' }, 2);
                    
                    // Lines without "=", such as the section headers "[SESSION]" and "[MATCHING]",
                    // are skipped, so sections play no role when reading.
                    if (item.Length > 1)
                    {
                        //LastSessionID
                        if (string.Compare(item[0], KEY_LASTSESSIONID, true) == 0)
                        {
                            instance.LastSessionID = int.Parse(item[1]);
                        }

                        //Methode
                        if (string.Compare(item[0], KEY_METHODE, true) == 0)
                        {
                            instance.MethodenMatching = item[1];
                        }

                        //Versicherung
                        if (string.Compare(item[0], KEY_VERSICHERUNG, true) == 0)
                        {
                            instance.VersicherungsMatching = item[1];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TLLog.LogIf(ex.ToString());
            }
            return instance;
        }

        /// <summary>
        /// Each call advances LastSessionID by one and writes the file at once, so the next
        /// CurrentSessionID is one higher.
        /// </summary>
        public void UpdateLastSessionID()
        {
            this.LastSessionID = this.CurrentSessionID;
            this.ToFile();
        }

        /// <summary>
        /// Rewrites the whole file from the properties. A null matching string is written as an
        /// empty value, since string.Format prints null as empty.
        /// </summary>
        private void ToFile()
        {
            ToFileAusZeilen(new string[] {  "[SESSION]",
                                            string.Format("{0}={1}", KEY_LASTSESSIONID, LastSessionID),
                                            "[MATCHING]",
                                            string.Format("{0}={1}", KEY_METHODE, MethodenMatching),
                                            string.Format("{0}={1}", KEY_VERSICHERUNG, VersicherungsMatching)});
        }

        /// <summary>
        /// Writes the given lines to CFGFile as they are, without checking their format.
        /// </summary>
        public static void ToFileAusZeilen(string[] arrLines)
        {
            TerminlandUtility.ToFileAusZeilen(arrLines, TerminlandCFG.CFGFile);
        }

    }
}
