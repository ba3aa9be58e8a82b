using System;
using System.IO;

namespace de.syriRia.Settings
{
    [Serializable]
    public class StartGroup
    {
        #region Sections in ini-File
        private const string GroupKey = "Start";
        private const string StartPracticeKey = "PraxisNummer";
        #endregion

        #region Properties
        public int StartPractice { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Writes the [Start] section with the number of the practice to start with.
        /// </summary>
        public void WriteToFile(StreamWriter writer)
        {
            writer.WriteLine(string.Format("[{0}]", GroupKey));
            writer.WriteLine(string.Format("{0}={1}", StartPracticeKey, StartPractice));
            writer.WriteLine();
        }

        /// <summary>
        /// Only PraxisNummer is read. The section header is not checked, and a non-numeric value
        /// throws.
        /// </summary>
        public static StartGroup FromLines(string[] lines)
        {
            var group = new StartGroup();

            foreach (var line in lines)
            {
                var parts = line.Split('=');

                if (parts.Length >= 2)
                {
                    var key = parts[0].Trim();
                    var val = parts[1].Trim();

                    if (string.Compare(key, StartPracticeKey, true) == 0)
                    {
                        group.StartPractice = Int32.Parse(val);
                    }
                }
            }

            return group;
        }
        #endregion
    }
}
