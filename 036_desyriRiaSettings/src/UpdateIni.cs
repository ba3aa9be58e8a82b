/*
 * Parses a key=value update description into read-only properties: a version, a revision, a
 * mandatory flag and four text entries. FromFile is the only way to fill them, since the setters
 * are private. A missing file yields an instance with all strings null and Mandatory false. Any
 * exception yields null, with its message in errMsg.
 */
using System;
using System.IO;
using de.syriRia.Diagnostics;

namespace de.syriRia.Settings
{
    [Serializable]
    public class UpdateIni
    {
        #region propertis
        public string MajorMinorVersion { get; private set; }

        public string Revision { get; private set; }

        public bool Mandatory { get; private set; }

        public string Setup { get; private set; }

        public string Command { get; private set; }

        public string Run { get; private set; }

        public string Patch { get; private set; }
        #endregion

        #region public static methods
        /// <summary>
        /// errMsg stays empty on success and when the file does not exist; callers must check for
        /// null before using the result.
        /// </summary>
        public static UpdateIni FromFile(string file, out string errMsg)
        {
            UpdateIni info = null;
            errMsg = "";

            try
            {
                info = new UpdateIni();

                if (File.Exists(file))
                {
                    var lines = File.ReadAllLines(file);
                    foreach (var line in lines)
                    {
                        // Only the whole line is trimmed, not the parts: "Version=7" matches,
                        // while "Version =7" has the key "Version " and is ignored. A value also
                        // keeps any spaces after the '='.
                        var parts = line.Trim().Split(new[] { '=' }, 2);

                        // Only the first '=' separates key and value.
                        if (parts.Length == 2)
                        {
                            // Keys are compared ignoring case; unknown keys are skipped, and a
                            // repeated key overwrites the earlier value.
                            if (String.Compare(parts[0], "Version", true) == 0)
                            {
                                info.MajorMinorVersion = parts[1];
                            }
                            else if (String.Compare(parts[0], "Revision", true) == 0)
                            {
                                info.Revision = parts[1];
                            }
                            else if (String.Compare(parts[0], "Mandatory", true) == 0)
                            {
                                var val = false;
                                // TryParse accepts "true" or "false" in any case; any other text,
                                // such as "1" or "yes", leaves Mandatory false.
                                Boolean.TryParse(parts[1], out val);
                                info.Mandatory = val;
                            }
                            else if (String.Compare(parts[0], "Setup", true) == 0)
                            {
                                info.Setup = parts[1];
                            }
                            else if (String.Compare(parts[0], "Command", true) == 0)
                            {
                                info.Command = parts[1];
                            }
                            else if (String.Compare(parts[0], "Run", true) == 0)
                            {
                                info.Run = parts[1];
                            }
                            else if (String.Compare(parts[0], "Patch", true) == 0)
                            {
                                info.Patch = parts[1];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                info = null;
            }

            return info;
        }
        #endregion
    }
}
