/*
 * Describes one practice's connection settings as a block of "key=value" lines and converts
 * between those lines and properties. FromLines parses a block with case-insensitive keys.
 * WriteBasics writes all twelve keys in a fixed order under the same constant names, so its output
 * can be parsed back. PraxisInfos collects such blocks in a SortedList keyed by section name and
 * writes each one as a "[name]" section followed by its lines. Reading and writing a whole file
 * both use Encoding.Default, so both directions use the same code page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace de.syriRia.Settings
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("0B94B05B-3518-4BDA-8D3E-68D1417FA88E")]
    [ComVisible(true)]
    public class PraxisInfo : IPraxisInfo
    {
        #region Sections in ini-File
        /// <summary>
        /// Key names used in the file; parsing and writing both use these constants, so renaming
        /// one changes the file format in both directions.
        /// </summary>
        private const string SQLServerKey = "SQLServer";
        private const string DatabaseNameKey = "DatabaseName";
        private const string PraxisNameKey = "PraxisName";
        private const string ServerKey = "Server";
        private const string IPAdresseKey = "IPAdresse";
        private const string PortKey = "Port";
        private const string WizardPortKey = "WizardPort";
        private const string ProviderKey = "Provider";
        private const string AuthentificationModeKey = "AuthentificationMode";
        private const string WebServiceIpKey = "WebServiceIP";
        private const string WebServicePortKey = "WebServicePort";
        private const string WebServiceTimeoutKey = "WebRequestTimeout";
        #endregion
        #region Properties
        public string SQLServer { get; set; }
        public string DatabaseName { get; set; }
        public string PraxisName { get; set; }
        public string Server { get; set; }
        public string IPAdresse { get; set; }
        public int Port { get; set; }
        public int WizardPort { get; set; }
        public string Provider { get; set; }
        public string AuthentificationMode { get; set; }
        public string WebServiceIP { get; set; }
        public int WebServicePort { get; set; }
        public int WebServiceTimeoutInSeconds { get; set; }
        #endregion
        #region Methods

        /// <summary>
        /// Writes a "[groupStr]" header, the twelve lines and a blank separator line; PraxisInfos
        /// uses it to put several practices into one stream.
        /// </summary>
        public void WriteToFile(StreamWriter writer, string groupStr)
        {
            writer.WriteLine(string.Format("[{0}]", groupStr));
            WriteBasics(writer);
            writer.WriteLine();
        }

        /// <summary>
        /// Overwrites the file (append is false) and writes the lines without a section header.
        /// </summary>
        public void WriteToFile(string fileName)
        {
            using (var writer = new StreamWriter(fileName, false, Encoding.Default))
            {
                WriteBasics(writer);
            }
        }

        /// <summary>
        /// Parses the file into a fresh instance and copies each of the twelve properties onto this
        /// one; a missing file throws from File.ReadAllLines.
        /// </summary>
        public void ReadFromFile(String file)
        {
            var readInfo = PraxisInfo.FromFile(file);
            SQLServer = readInfo.SQLServer;
            DatabaseName = readInfo.DatabaseName;
            PraxisName = readInfo.PraxisName;
            Server = readInfo.Server;
            IPAdresse = readInfo.IPAdresse;
            Port = readInfo.Port;
            WizardPort = readInfo.WizardPort;
            Provider = readInfo.Provider;
            AuthentificationMode = readInfo.AuthentificationMode;
            WebServiceIP = readInfo.WebServiceIP;
            WebServicePort = readInfo.WebServicePort;
            WebServiceTimeoutInSeconds = readInfo.WebServiceTimeoutInSeconds;
        }

        /// <summary>
        /// Reads all lines with Encoding.Default and hands them to FromLines.
        /// </summary>
        public static PraxisInfo FromFile(string path)
        {
            var info = new PraxisInfo();
            return PraxisInfo.FromLines(File.ReadAllLines(path, Encoding.Default));
        }

        /// <summary>
        /// Matches keys without regard to case. A line with no '=' is skipped. For "A=b=c" the value
        /// is "b=c", because only the first '=' separates key and value.
        /// </summary>
        public static PraxisInfo FromLines(string[] lines)
        {
            // Keys that never appear keep their defaults: null for strings and 0 for numbers.
            var info = new PraxisInfo();

            foreach (var line in lines)
            {
                var parts = line.Split(new[] { '=' }, 2);

                if (parts.Length >= 2)
                {
                    var key = parts[0].Trim();
                    var val = parts[1].Trim();

                    // Compares with ignoreCase set to true; a later line with the same key
                    // overwrites an earlier one.
                    if (string.Compare(key, SQLServerKey, true) == 0)
                    {
                        info.SQLServer = val;
                    }
                    else if (string.Compare(key, DatabaseNameKey, true) == 0)
                    {
                        info.DatabaseName = val;
                    }
                    else if (string.Compare(key, PraxisNameKey, true) == 0)
                    {
                        info.PraxisName = val;
                    }
                    else if (string.Compare(key, ServerKey, true) == 0)
                    {
                        info.Server = val;
                    }
                    else if (string.Compare(key, IPAdresseKey, true) == 0)
                    {
                        info.IPAdresse = val;
                    }
                    else if (string.Compare(key, PortKey, true) == 0)
                    {
                        // Int32.Parse throws FormatException on non-numeric text, including an
                        // empty value such as "Port=", and this aborts the whole parse.
                        info.Port = Int32.Parse(val);
                    }
                    else if (string.Compare(key, WizardPortKey, true) == 0)
                    {
                        info.WizardPort = Int32.Parse(val);
                    }
                    else if (string.Compare(key, ProviderKey, true) == 0)
                    {
                        info.Provider = val;
                    }
                    else if (string.Compare(key, AuthentificationModeKey, true) == 0)
                    {
                        info.AuthentificationMode = val;
                    }
                    else if (string.Compare(key, WebServiceIpKey, true) == 0)
                    {
                        info.WebServiceIP = val;
                    }
                    else if (string.Compare(key, WebServicePortKey, true) == 0)
                    {
                        info.WebServicePort = Int32.Parse(val);
                    }
                    else if (string.Compare(key, WebServiceTimeoutKey, true) == 0)
                    {
                        info.WebServiceTimeoutInSeconds = Int32.Parse(val);
                    }
                }
            }

            // Falls back to the main address when WebServiceIP is absent or empty: a block with
            // "IPAdresse=host" and "WebServiceIP=" yields WebServiceIP "host".
            if (String.IsNullOrEmpty(info.WebServiceIP))
            {
                info.WebServiceIP = info.IPAdresse;
            }

            return info;
        }
        #endregion

        #region Member
        #endregion

        #region Overrides
        /// <summary>
        /// Formats the instance as "PraxisName (IPAdresse:Port)".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1}:{2})", PraxisName, IPAdresse, Port);
        }

        /// <summary>
        /// Two infos are equal when their PraxisName values match ignoring case; no other property,
        /// including addresses and ports, is compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            Boolean equal = false;

            if (obj is PraxisInfo)
            {
                var other = (PraxisInfo)obj;
                equal = string.Compare(this.PraxisName, other.PraxisName, true) == 0;
            }

            return equal;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        #region Privates
        /// <summary>
        /// A null string property is written as "Key=", which FromLines reads back as an empty
        /// string, not null.
        /// </summary>
        private void WriteBasics(StreamWriter writer)
        {
            writer.WriteLine(string.Format("{0}={1}", SQLServerKey, SQLServer));
            writer.WriteLine(string.Format("{0}={1}", DatabaseNameKey, DatabaseName));
            writer.WriteLine(string.Format("{0}={1}", PraxisNameKey, PraxisName));
            writer.WriteLine(string.Format("{0}={1}", ServerKey, Server));
            writer.WriteLine(string.Format("{0}={1}", IPAdresseKey, IPAdresse));
            writer.WriteLine(string.Format("{0}={1}", PortKey, Port));
            writer.WriteLine(string.Format("{0}={1}", WizardPortKey, WizardPort));
            writer.WriteLine(string.Format("{0}={1}", ProviderKey, Provider));
            writer.WriteLine(string.Format("{0}={1}", AuthentificationModeKey, AuthentificationMode));
            writer.WriteLine(string.Format("{0}={1}", WebServiceIpKey, WebServiceIP));
            writer.WriteLine(string.Format("{0}={1}", WebServicePortKey, WebServicePort));
            writer.WriteLine(string.Format("{0}={1}", WebServiceTimeoutKey, WebServiceTimeoutInSeconds));
        }
        #endregion
    }

    /// <summary>
    /// abgeleitetes Dictionary
    /// </summary>
    [Serializable]
    public class PraxisInfos : SortedList<String, PraxisInfo>
    {
        /// <summary>
        /// Parses each block with FromLines and keeps the block's key; the keys are unique because
        /// they come from a SortedList.
        /// </summary>
        public static PraxisInfos FromBlocks(SortedList<string, List<String>> blocks)
        {
            var infos = new PraxisInfos();

            foreach (var entry in blocks)
            {
                var key = entry.Key;
                var lines = entry.Value;

                var info = PraxisInfo.FromLines(lines.ToArray());

                infos.Add(key, info);
            }

            return infos;
        }

        /// <summary>
        /// Uses PraxisInfo.Equals, so a practice counts as contained when any entry has the same
        /// name, ignoring case.
        /// </summary>
        public bool ContainsPractice(PraxisInfo praxisInfo)
        {
            bool contains = false;
            foreach (var entry in this)
            {
                if (entry.Value.Equals(praxisInfo))
                {
                    contains = true;
                    break;
                }
            }

            return contains;
        }

        /// <summary>
        /// The key is keyString followed by the number, e.g. "Praxis" and 2 give "Praxis2"; Add
        /// throws ArgumentException if that key already exists.
        /// </summary>
        public void AddTerminService(PraxisInfo praxisInfo, string keyString, int practiceNumber)
        {
            var key = string.Format("{0}{1}", keyString, practiceNumber.ToString());
            this.Add(key, praxisInfo);
        }

        /// <summary>
        /// Sections are written in the list's sorted key order, so "Praxis10" comes before
        /// "Praxis2".
        /// </summary>
        public void WriteToFile(StreamWriter writer)
        {
            foreach (var entry in this)
            {
                var index = entry.Key;
                entry.Value.WriteToFile(writer, index);
            }
        }
    }
}
