/*
 * Loads and writes an ini-style file made of a [Settings] block, numbered [PraxisN] blocks and a
 * [Start] block. FromFile sorts the trimmed lines into those blocks by header and hands each block
 * to SettingsGroup, PraxisInfos or StartGroup to parse. WriteToFile writes the groups back in the
 * same order and encoding. AddPractice keeps SettingsGroup.NumberOfPractices in step with the
 * practice index it assigns, so all three groups must be set before adding or writing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace de.syriRia.Settings
{
    /// <summary>
    /// Settings ini file with settings, practice and start groups
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class SettingsIni
    {
        private const string settingGroupStr = "Settings";
        /// <summary>
        /// Public because the same prefix names the practice headers when reading and when
        /// AddPractice adds new blocks.
        /// </summary>
        public const string PraxisGroupStr = "Praxis";
        private const string StartGroupStr = "Start";

        /// <summary>
        /// gets or sets the settings group
        /// </summary>
        public SettingsGroup SettingsGroup
        {
            get;
            set;
        }

        /// <summary>
        /// gets or sets the PraxisInfo group
        /// </summary>
        public PraxisInfos PraxisInfos
        {
            get;
            set;
        }

        public StartGroup StartGroup
        {
            get;
            set;
        }



        /// <summary>
        /// Returns true, if ini file contains the practice
        /// </summary>
        /// <param name="praxisInfo"></param>
        /// <returns></returns>
        public bool ContainsPractice(PraxisInfo praxisInfo)
        {
            return PraxisInfos.ContainsPractice(praxisInfo);
        }



        /// <summary>
        /// Adds a practice info
        /// </summary>
        /// <param name="praxisInfo"></param>
        public void AddPractice(PraxisInfo praxisInfo)
        {
            // The new block's number depends on MVZNumber: with MVZNumber 2 and three practices,
            // idx is 3; with any other MVZNumber it is 4.
            int idx = PraxisInfos.Count;

            if (SettingsGroup.MVZNumber != 2)
            {
                // MVZ0 (-1) und MVZ1 (0) haben keine nullte Praxis, daher idx = count + 1
                idx = PraxisInfos.Count + 1;
            }

            PraxisInfos.AddTerminService(praxisInfo, PraxisGroupStr, idx);

            // NumberOfPractices is set to the new index instead of being counted, which matches
            // the numbering chosen above.
            SettingsGroup.NumberOfPractices = idx;
        }



        /// <summary>
        /// Schreibt die Ini-Datei nach path
        /// </summary>
        /// <param name="path"></param>
        public void WriteToFile(string path)
        {
            // FileMode.Create replaces any existing file. Encoding.Default matches what FromFile
            // reads with, and all three groups must be non-null.
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                {
                    SettingsGroup.WriteToFile(sw);
                    PraxisInfos.WriteToFile(sw);
                    StartGroup.WriteToFile(sw);
                }
            }
        }



        public int GetPracticeNumberByName(string practiceName, out string error)
        {
            int practiceNumber = -1;

            error = "";

            if (PraxisInfos == null)
            {
                error = "PraxisInfos in Datei Settings.Ini nicht vorhanden.";
            }

            return practiceNumber;
        }



        /// <summary>
        /// Returns the zero-based position of the first case-insensitive name match, in the
        /// enumeration order of PraxisInfos; e.g. "b" among A, B, C gives 1. If nothing matches, it
        /// returns -1 and puts an error message in error.
        /// </summary>
        public int GetIndexFromPracticeName(string practiceName, out string error)
        {
            int index = -1;
            error = "";

            if (PraxisInfos == null)
            {
                error = string.Format("PraxisInfos in Datei Settings.Ini nicht gesetzt.");
            }
            else
            {
                int i = 0;
                bool found = false;
                foreach (var item in PraxisInfos)
                {
                    PraxisInfo praxisInfo = item.Value;

                    if (string.Compare(practiceName, praxisInfo.PraxisName, true) == 0)
                    {
                        found = true;
                        break;
                    }

                    i++;
                }

                if (found)
                {
                    index = i;
                }
                else

                {
                    error = string.Format("Datei Settings.Ini enthält keine PraxisInfo zur Praxis {0}.", practiceName);
                }
            }


            return index;
        }


        /// <summary>
        /// Does not throw for read or parse errors: on any exception it returns null and passes the
        /// exception out in exc, so callers must check it.
        /// </summary>
        public static SettingsIni FromFile(string path, out Exception exc)
        {
            SettingsIni res = new SettingsIni();

            exc = null;

            try
            {
                string[] lines = File.ReadAllLines(path, Encoding.Default);
                List<string> settingsLines = new List<string>();
                SortedList<string, List<string>> practiceLines = new SortedList<string, List<string>>();
                List<string> startLines = new List<string>();

                bool settingsGroup = false;
                bool practiceGroup = false;
                bool startGroup = false;
                bool commentGroup = false;

                string practiceStr = "";

                foreach (var item in lines)
                {
                    // Lines are trimmed before matching, so indented headers work and every stored
                    // line is trimmed.
                    string l = item.Trim();
                    string settingGroupPattern = "^\\[" + settingGroupStr + "\\]$";
                    // Matches "[Praxis" followed by one or more digits, e.g. "[Praxis12]" but not
                    // "[Praxis]"; header matching is case-sensitive.
                    string practiceGroupPattern = "^\\[" + PraxisGroupStr + "[0-9]+\\]$";
                    string startGroupPattern = "^\\[" + StartGroupStr + "\\]$";

                    if (Regex.IsMatch(l, settingGroupPattern))
                    {
                        settingsGroup = true;
                        practiceGroup = false;
                        startGroup = false;
                    }
                    else if (Regex.IsMatch(l, practiceGroupPattern))
                    {
                        settingsGroup = false;
                        practiceGroup = true;
                        startGroup = false;

                        // Trimming the brackets makes "Praxis12" the block key; a repeated header
                        // throws from SortedList.Add and ends the load.
                        practiceStr = l.Trim(new char[] { '[', ']' });
                        practiceLines.Add(practiceStr, new List<string>());
                    }
                    else if (Regex.IsMatch(l, startGroupPattern))
                    {
                        settingsGroup = false;
                        practiceGroup = false;
                        startGroup = true;
                    }
                    else
                    {
                        // A "//" line switches commentGroup on for the rest of the file. It only
                        // matters before the first header, because after that one group flag is
                        // always set; inside a block, comment lines are kept with that block's
                        // lines.
                        if (l.StartsWith("//"))
                        {
                            commentGroup = true;
                        }

                        if (settingsGroup)
                        {
                            settingsLines.Add(l);
                        }
                        else if (practiceGroup)
                        {
                            practiceLines[practiceStr].Add(l);
                        }
                        else if (startGroup)
                        {
                            startLines.Add(l);
                        }
                        else if (!commentGroup)
                        {
                            // Reached only before the first header and before any "//" line, so
                            // even a blank first line ends the load.
                            throw new Exception(string.Format("Ungültige Zeile: {0}", item));
                        }

                    }
                }

                // Groups are built only after every line has been read; a missing [Settings] block
                // yields a SettingsGroup with MVZNumber 0 and NumberOfPractices 0.
                res.SettingsGroup = SettingsGroup.FromLines(settingsLines.ToArray());
                res.PraxisInfos = PraxisInfos.FromBlocks(practiceLines);
                res.StartGroup = StartGroup.FromLines(startLines.ToArray());
            }
            catch (Exception exc_)
            {
                exc = exc_;
                res = null;
            }

            return res;
        }
    }
}
