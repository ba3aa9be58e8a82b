using System;
using System.IO;

namespace de.syriRia.Settings
{
    /// <summary>
    /// Settings block with
    ///     MVZNumber
    ///     NumberOfPractices
    /// </summary>
    [Serializable]
    public class SettingsGroup
    {
        /// <summary>
        /// Must match the "Settings" header FromFile looks for.
        /// </summary>
        private const string GroupKey = "Settings";
        private const string MVZNumberKey = "MVZ";
        private const string NumberOfPracicesKey = "AnzahlPraxen";


        /// <summary>
        /// Gets or sets the MVZNumber, 2 for MVZ2 etc.
        /// </summary>
        public int MVZNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the number of bractices in this ini
        /// </summary>
        public int NumberOfPractices
        {
            get;
            set;
        }



        /// <summary>
        /// Schreibt den Settings-Block in die Ini-Datei
        /// </summary>
        /// <param name="writer"></param>
        public void WriteToFile(StreamWriter writer)
        {
            // Settings
            writer.WriteLine(string.Format("[{0}]", GroupKey));
            writer.WriteLine(string.Format("{0}={1}", MVZNumberKey, MVZNumber.ToString()));
            writer.WriteLine(string.Format("{0}={1}", NumberOfPracicesKey, NumberOfPractices));
            // Blank line separates this block from the following practice sections.
            writer.WriteLine();
        }



        /// <summary>
        /// Tries to create the group from strings
        /// </summary>
        /// <param name="lines"></param>
        /// <returns></returns>
        public static SettingsGroup FromLines(string[] lines)
        {
            SettingsGroup res = new SettingsGroup();

            foreach (var item in lines)
            {
                // Only the text between the first and second "=" is used as value.
                string[] data = item.Split(new char[] { '=' });

                if (data.Length >= 2)
                {
                    string key = data[0].Trim();
                    string value = data[1].Trim();

                    // Keys compare case-insensitively, so "mvz=2" is accepted.
                    if (string.Compare(key, MVZNumberKey, true) == 0)
                    {
                        res.MVZNumber = int.Parse(value);
                    }
                    else if (string.Compare(key, NumberOfPracicesKey, true) == 0)
                    {
                        res.NumberOfPractices = int.Parse(value);
                    }
                }
            }

            return res;
        }
    }
}
