/*
 * Loads and saves OnlineMatching.cfg, which pairs online items with local IDs in two sections:
 * [MATCHING] fills Matching and [MATCHING_CALENDAR] fills MatchingCalendar. FromFile first sorts
 * the file's lines into the two sections. Then, for each OnlineName_n entry that has a value, it
 * collects ItemID_n and ItemIDext_n into an OnlineMatchingItem keyed by its IDExt. GibZeilen and
 * ToFile go the other way and renumber the entries from 1 in dictionary order. The Check and Gib
 * methods look items up by IDExt or, in reverse, by ID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace de.syriRia.Terminplaner.Terminland
{
    /// <summary>
    /// 
    /// == Konfiguration der OnlineItems ==
    /// 
    /// Notwendige Felder aus TLData\DB:
    ///   ArztMO.ArztID 
    ///   ArztMO.IstOnline
    ///   Methode.MethoID 
    ///   Methode.Beschreibung
    /// 
    /// Notwendige Felder als Info von TL:
    ///   OnlineMatching.cfg
    ///   
    ///   [MATCHING]
    ///   OnlineName_1=
    ///   ItemID_1=
    ///   
    ///   -Z.B.-
    ///   OnlineName_1=BEH ANJG
    ///   ItemID_1=2
    ///   
    ///   [MATCHING_CALENDAR]
    ///   OnlineName_1=
    ///   ItemID_1=
    ///   
    ///   -Z.B.-
    ///   OnlineName_1=BEH ANJG
    ///   ItemID_1=2
    /// </summary>

    public class OnlineMatchingCFG
    {
        /// <summary>
        /// Headers are compared exactly and case-sensitively against trimmed lines, so "[matching]"
        /// would not start a section.
        /// </summary>
        private const string SECTION_MATCHING = "[MATCHING]";
        private const string SECIONT_MATCHING_CAL = "[MATCHING_CALENDAR]";

        /// <summary>
        /// Entry keys are one of these prefixes plus a numeric index, e.g. "ItemID_2=5". On
        /// reading, the prefix is compared case-insensitively.
        /// </summary>
        private const string PREFIX_ONLINE_NAME = "OnlineName_";
        private const string PREFIX_ITEM_ID = "ItemID_";
        private const string PREFIX_ITEM_ID_EXT = "ItemIDext_";

        public static string GetCFGFile(string dir)
        {
            return Path.Combine(dir, "OnlineMatching.cfg");
        }

        private Dictionary<string, OnlineMatchingItem> mMatching;
        public Dictionary<string, OnlineMatchingItem> Matching
        {
            get { return mMatching; }
            set { mMatching = value; }
        }

        private Dictionary<string, OnlineMatchingItem> mMatchingCalendar;
        public Dictionary<string, OnlineMatchingItem> MatchingCalendar
        {
            get { return mMatchingCalendar; }
            set { mMatchingCalendar = value; }
        }

        /// <summary>
        /// True when every method entry has an ID above 0. An entry whose ItemID line was missing
        /// keeps -1 and counts as unmatched, as does an ID of 0. An empty dictionary yields true.
        /// </summary>
        public bool IstMethodenMatchingVollständig
        {
            get
            {
                bool matched = true;
                foreach (KeyValuePair<string, OnlineMatchingItem> item in this.Matching)
                {
                    if (item.Value.ID <= 0)
                    {
                        matched = false;
                        break;
                    }
                }
                return matched;
            }
        }

        /// <summary>
        /// Same check as IstMethodenMatchingVollständig, applied to MatchingCalendar.
        /// </summary>
        public bool IstBehandlerMatchingVollständig
        {
            get
            {
                bool matched = true;
                foreach (KeyValuePair<string, OnlineMatchingItem> item in this.MatchingCalendar)
                {
                    if (item.Value.ID <= 0)
                    {
                        matched = false;
                        break;
                    }
                }
                return matched;
            }
        }

        /// <summary>
        /// Both dictionaries start empty, so the completeness properties and lookups also work on
        /// an instance that was never loaded.
        /// </summary>
        public OnlineMatchingCFG()
        {
            this.Matching = new Dictionary<string, OnlineMatchingItem>();
            this.MatchingCalendar = new Dictionary<string, OnlineMatchingItem>();
        }

        /// <summary>
        /// Returns null only if reading the file fails; a missing file gives an empty instance. The
        /// instance is created before the dictionaries are filled. So a parse error or a duplicate
        /// IDExt (Dictionary.Add throws) is logged, and a partly filled instance is returned.
        /// </summary>
        public static OnlineMatchingCFG FromFile(string dir)
        {
            OnlineMatchingCFG instance = null;
            try
            {
                List<string> matching_lines = new List<string>();
                List<string> matching_cal_lines = new List<string>();

                LiesConfigBloecke(dir, matching_lines, matching_cal_lines);

                instance = new OnlineMatchingCFG();
                FuelleDictionary(instance.Matching, matching_lines);
                FuelleDictionary(instance.MatchingCalendar, matching_cal_lines);
            }
            catch (Exception ex)
            {
                TLLog.LogIf(ex.ToString());
            }
            return instance;
        }

        /// <summary>
        /// Errors while writing are logged, not thrown, so the caller cannot tell whether the file
        /// was saved.
        /// </summary>
        public void ToFile(string dir)
        {
            try
            {
                string[] arrLines = GibZeilen().ToArray();
                ToFileAusZeilen(dir, arrLines);
            }
            catch (Exception ex)
            {
                TLLog.LogIf(ex.ToString());
            }
        }

        public static void ToFileAusZeilen(string dir, string[] arrLines)
        {
            TerminlandUtility.ToFileAusZeilen(arrLines, GetCFGFile(dir));
        }

        /// <summary>
        /// The lines are built from the dictionaries, not from the file that was read. Comments and
        /// unknown keys are therefore not written back, and indices are renumbered from 1.
        /// </summary>
        public List<string> GibZeilen()
        {
            List<string> lines = new List<string>();

            lines.Add(SECTION_MATCHING);
            MatchingZeilenBestimmen(lines, this.Matching);

            lines.Add(SECIONT_MATCHING_CAL);
            MatchingZeilenBestimmen(lines, this.MatchingCalendar);

            return lines;
        }

        /// <summary>
        /// Both IDs must be non-empty; this also keeps null away from ContainsKey, which would
        /// throw. The IDs are compared to the IDExt keys. E.g. ("3", "17") is true only if Matching
        /// has key "3" and MatchingCalendar has key "17".
        /// </summary>
        public bool CheckMatching(string onlineMethodeID, string onlineBehandlerID)
        {
            bool match = (!string.IsNullOrEmpty(onlineMethodeID) && !string.IsNullOrEmpty(onlineBehandlerID));
            if (match)
            {
                bool methoden = CheckMethodenMatching(onlineMethodeID);
                bool behandler = CheckBehandlerMatching(onlineBehandlerID);
                match = methoden & behandler;
            }
            return match;
        }

        public bool CheckMethodenMatching(string onlineMethodeID)
        {
            return this.Matching.ContainsKey(onlineMethodeID);
        }

        public bool CheckBehandlerMatching(string onlineBehandlerID)
        {
            return this.MatchingCalendar.ContainsKey(onlineBehandlerID);
        }

        /// <summary>
        /// Reverse lookup from an ID to the IDExt of the first calendar entry with that ID, in
        /// dictionary order, parsed as int. Returns 0 when nothing matches, and a non-numeric IDExt
        /// makes int.Parse throw. E.g. for an entry with key "17" and ID 5,
        /// GibTerMedBehandlerIdIf(5) gives 17.
        /// </summary>
        public int GibTerMedBehandlerIdIf(int behandlerIdMO)
        {
            int behandlerIdTerMed = 0;

            IEnumerable<KeyValuePair<string, OnlineMatchingItem>> arrFound = this.MatchingCalendar.Where(e => e.Value.ID == behandlerIdMO);

            foreach (var found in arrFound)
            {
                behandlerIdTerMed = int.Parse(found.Value.IDExt);
                break;
            }

            return behandlerIdTerMed;
        }

        /// <summary>
        /// Forward lookup by key: the int is turned into a string to match IDExt, so
        /// GibMOBehandlerId(17) gives 5 for the entry above. An unknown key throws
        /// KeyNotFoundException.
        /// </summary>
        public int GibMOBehandlerId(int personIdTerMed)
        {
            return this.MatchingCalendar[personIdTerMed.ToString()].ID;
        }

        /// <summary>
        /// IDs are returned as stored. Entries that were never filled contribute -1, and several
        /// entries with the same ID give repeated values.
        /// </summary>
        public List<int> GibGemappteMOBehandlerIds()
        {
            return this.MatchingCalendar.Select(e => e.Value.ID).ToList();
        }

        /// <summary>
        /// Each item becomes three lines that share one index. An ID that was never found is
        /// written as -1 and read back as -1.
        /// </summary>
        private static void MatchingZeilenBestimmen(List<string> lines, Dictionary<string, OnlineMatchingItem> dict)
        {
            int index = 1;
            foreach (KeyValuePair<string, OnlineMatchingItem> item in dict)
            {
                OnlineMatchingItem aktuell = item.Value;

                lines.Add(string.Format("{0}{1}={2}", PREFIX_ONLINE_NAME, index, aktuell.OnlineTitle));
                lines.Add(string.Format("{0}{1}={2}", PREFIX_ITEM_ID, index, aktuell.ID));
                lines.Add(string.Format("{0}{1}={2}", PREFIX_ITEM_ID_EXT, index, aktuell.IDExt));

                index++;
            }
        }

        /// <summary>
        /// Lines before the first known header are dropped and blank lines are skipped. Every other
        /// line belongs to the most recently seen section. A missing file leaves both lists empty.
        /// </summary>
        private static void LiesConfigBloecke(string dir, List<string> matching_lines, List<string> matching_cal_lines)
        {
            string filename = GetCFGFile(dir);
            if (File.Exists(filename))
            {
                string[] arrLines = File.ReadAllLines(filename, System.Text.Encoding.Default);

                bool in_matching = false;
                bool in_matching_calendar = false;
                foreach (string zeile in arrLines)
                {
                    string aktuelle_zeile = zeile.Trim();
                    if (string.Compare(aktuelle_zeile, SECTION_MATCHING) == 0)
                    {
                        in_matching = true;
                        in_matching_calendar = false;
                    }
                    else if (string.Compare(aktuelle_zeile, SECIONT_MATCHING_CAL) == 0)
                    {
                        in_matching = false;
                        in_matching_calendar = true;
                    }
                    else if (aktuelle_zeile.Length > 0)
                    {
                        if (in_matching)
                        {
                            matching_lines.Add(aktuelle_zeile);
                        }
                        else if (in_matching_calendar)
                        {
                            matching_cal_lines.Add(aktuelle_zeile);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only OnlineName_ lines with a value create items, but every line in the section must
        /// split and carry a numeric index, or the whole load stops. The ID lines are found by a
        /// second scan for each name. An item without an ItemIDext_ line gets an empty key, so a
        /// second such item in the same section fails as a duplicate key.
        /// </summary>
        private static void FuelleDictionary(Dictionary<string, OnlineMatchingItem> dict, List<string> lines)
        {
            foreach (string zeile in lines)
            {
                string[] parts = ZerlegeZeile(zeile);

                string key = parts[0];
                int index = int.Parse(parts[1]);
                string value = parts[2];

                if (string.Compare(key, PREFIX_ONLINE_NAME, true) == 0)
                {
                    string online_name = value;
                    if (!string.IsNullOrEmpty(online_name))
                    {
                        OnlineMatchingItem item = SucheIDsFürOnlineItem(index, lines, online_name);
                        dict.Add(item.IDExt, item);
                    }
                }
            }
        }

        /// <summary>
        /// Scans for the ItemID_ and ItemIDext_ lines with the same index and stops once both are
        /// set. If one is missing, its default stays: id -1 or an empty IDExt. E.g. for index 2
        /// with ItemIDext_2=17 followed by ItemID_2=5, idext is set first, and then id 5 ends the
        /// loop.
        /// </summary>
        private static OnlineMatchingItem SucheIDsFürOnlineItem(int index, List<string> lines, string title)
        {
            int id = -1;
            string idext = "";

            foreach (string zeile in lines)
            {
                string[] parts = ZerlegeZeile(zeile);

                string key = parts[0];
                int aktueller_index = int.Parse(parts[1]);
                string value = parts[2];

                if (aktueller_index == index)
                {
                    if (string.Compare(key, PREFIX_ITEM_ID, true) == 0)
                    {
                        id = int.Parse(value);
                        // Keep scanning while the ItemIDext_ value is still unknown; an empty
                        // ItemIDext_ value also keeps the scan going.
                        if (string.IsNullOrEmpty(idext))
                        {
                            continue;
                        }
                        break;
                    }
                    else if (string.Compare(key, PREFIX_ITEM_ID_EXT, true) == 0)
                    {
                        idext = value;
                        if (id >= 0)
                        {
                            break;
                        }
                    }
                }
            }

            return new OnlineMatchingItem(id, idext, title);
        }

        /// <summary>
        /// Splits at the first underscore. For example "ItemIDext_3 = 7" gives ["ItemIDext_", "3",
        /// "7"]. A line without "=" makes parts[1] throw; blank lines are dropped before they get
        /// here. The value keeps any further "=".
        /// </summary>
        private static string[] ZerlegeZeile(string line)
        {
            string[] result = new string[3];

            string[] parts = line.Split(new[] { '=' }, 2);

            string key = parts[0].Trim();
            int pos = key.IndexOf('_');
            // Without an underscore, pos is -1. The prefix then comes out empty and the whole key
            // becomes the index, which int.Parse in the callers rejects unless it is a number.
            result[0] = key.Substring(0, pos + 1);
            result[1] = key.Substring(pos + 1);

            result[2] = parts[1].Trim();

            return result;
        }

    }

    /// <summary>
    /// ID must be above 0 for the completeness checks, and the reverse lookups compare against it.
    /// IDExt is the dictionary key, and OnlineTitle is written back as the OnlineName_ value.
    /// </summary>
    public class OnlineMatchingItem
    {
        //je nach OnlineItem (Behandler oder Methode) das MO-Count
        private int mID;
        public int ID
        {
            get { return mID; }
            set { mID = value; }
        }

        //je nach OnlineItem (Behandler oder Methode) die TerMed-ID
        private string mIDExt;
        public string IDExt
        {
            get { return mIDExt; }
            set { mIDExt = value; }
        }

        private string mOnlineTitle;
        public string OnlineTitle
        {
            get { return mOnlineTitle; }
            set { mOnlineTitle = value; }
        }

        public OnlineMatchingItem(int id, string idext, string onlineTitle)
        {
            this.ID = id;
            this.IDExt = idext;
            this.OnlineTitle = onlineTitle;
        }
    }

}
