/*
 * Collects unrelated static helpers for the appointment planner: string and comparison helpers, a
 * patient-type bit mask, sending a server command to every connected client, reading practice
 * settings from an ini file, and checking a licence marker in the system info. None of them keep
 * state between calls. Several wrap their work in try/catch and log through Verboser instead of
 * throwing.
 */
using de.syriRia.Diagnostics;
using de.syriRia.Net;
using de.syriRia.Settings;
using de.syriRia.Settings.ModelClasses;
using de.syriRia.Terminplaner.Terminland;
using de.syriRia.Terminplaner.WebService;
using de.syriRia.TerminService.SelfHost;
using syvaVikKernelV310S;
using garviLin;
using dalvoTo;
using de.syriRia.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner
{
	/// <summary>
	/// Hier kommen alle Utility-Funktionen, die quasi was komplett neues errungen haben
	/// </summary>
	public class Utility
	{
        /// <summary>
        /// Returns the fixed English text "True" or "False", whatever the current culture is.
        /// </summary>
        public static string BoolToString(bool b) {
            string result = "False";
            try {
                if (b)
                    result = "True";
            }
            catch (Exception ex) {
                Verboser.WriteLineError(ex);
            }
            return result;
        }

        /// <summary>
        /// Three-way comparison of database IDs that fits a Comparison delegate; e.g. (3, 7) gives
        /// -1, (7, 3) gives 1, and equal IDs give 0.
        /// </summary>
        public static int CompareDBIDs(int idLeft, int idRight) {
            int result = 0;

            if (idLeft < idRight) // idLeft < idRight
                result = -1;
            else if (idRight < idLeft)
                result = 1;

            return result; // For good form; you should only return 1, 0, or -1 from a CompareTo.
        }
        /// <summary>
        /// Birth dates are ints where 0 means unknown. An unknown date sorts before any known one
        /// and two unknowns compare equal, e.g. (0, 5) gives -1. Two known dates compare by value,
        /// e.g. (9, 5) gives 1.
        /// </summary>
        public static int CompareBirthDates(int birthLeft, int birthRight) {
            int result = 0;

            if (birthLeft == 0 && birthRight != 0)
                result = -1;
            else if (birthLeft != 0 && birthRight == 0)
                result = 1;
            else if (birthLeft != 0 && birthRight != 0) {
                result = 0;
                if (birthLeft < birthRight)
                    result = -1;
                else if (birthRight < birthLeft)
                    result = 1;
            }
            return result; // For good form; you should only return 1, 0, or -1 from a CompareTo.
        }

        public static void SendMessageToClients(List<Connection> connections, EnmServerToClientAction action, string[] data, string serverKennung, int mvznummer)
        {
            try {
                // Iterates over a copy, so the caller's list can change during sending without
                // breaking the enumeration. The inner try keeps one failing connection from
                // stopping the rest.
                foreach (var item in new List<Connection>(connections)) {
                    try {
                        // Each connection gets its own new request object.
                        ServerToClientRequest sr = new ServerToClientRequest(action, data, serverKennung);
                        item.mServiceProvider.BeginSendCommand(sr);
                    }
                    catch (Exception ex) {
                        Verboser.WriteLineError(ex);
                        System.Diagnostics.Trace.WriteLine("MEDORG: " + ex.ToString());
                    }
                }
            }
            catch (Exception ex) {
                Verboser.WriteLineError(ex);
                System.Diagnostics.Trace.WriteLine("MEDORG: " + ex.ToString());
            }
        }

        public static string BereinigeXML(string xml)
        {
            string result = xml;
            try {
                // Strips every trailing CR and LF, so "<x/>\r\n" becomes "<x/>"; other trailing
                // whitespace stays.
                while (result.EndsWith("\r") || result.EndsWith("\n")) {
                    result = result.Remove(result.Length - 1);
                }
            }
            catch (Exception ex) {
                Verboser.WriteLineError(ex);
            }
            return result;
        }

        public static string DatumErsetzePunkt(string indatum) {
            // The input needs at least ten characters or Substring throws. Only that leading part
            // is kept, with each dot replaced by an underscore.
            return indatum.Substring(0, 10).Replace(".", "_");
        }

        public static byte GibPatArt(dalvoTo.clPatient tmpPat) {

            // Packs six patient flags into a bit mask: Risiko 1, VIP 2, Privat 4, NeuerPatient 8,
            // Frei1 16, Frei2 32. E.g. a VIP private patient gives 2 + 4 = 6, and the maximum of
            // 63 always fits in a byte.
            int intVar = 0;
            if (tmpPat.get_Risiko()) intVar = intVar + 1;
            if (tmpPat.get_VIP()) intVar = intVar + 2;
            if (tmpPat.Privat) intVar = intVar + 4;
            if (tmpPat.get_NeuerPatient()) intVar = intVar + 8;
            if (tmpPat.get_Frei1()) intVar = intVar + 16;
            if (tmpPat.get_Frei2()) intVar = intVar + 32;

            return Convert.ToByte(intVar.ToString());
        }

        public static PraxisInfo GetPraxisInfo()
        {
            // Reads Praxis.ini from the application base directory, not from GetRootFolder.
            var settingsfolder = AppDomain.CurrentDomain.BaseDirectory;
            return PraxisInfo.FromFile(Path.Combine(settingsfolder, "Praxis.ini"));
        }

        public static string GetRootFolder
        {
            get { return de.syriRia.Common.Utility.GetFolderPath(); }
        }

        public static string ReplaceSpecialCharsInFileName(string logFileName) {
            // Turns dots and slashes into hyphens, e.g. "a.b/c" becomes "a-b-c".
            logFileName = logFileName.Replace('.', '-');
            logFileName = logFileName.Replace('/', '-');
            return logFileName;
        }

        /// <summary>
        /// Daten aus alter MVP Datenbank kommen in "{" und "}"
        /// In diesem String müssen sie aber in "[" "]" sein.
        /// </summary>
        public static string ReplaceCurlyBracketsBySquareBrackets(string s) {
            return s.Replace("{", "[").Replace("}", "]");
        }

        public static bool ReadMTVBelegtRessourcenSetting(claaTerminvergabe myMasterDatabase) {

            bool isEnabled = false;
            // The setting is on only when "#MTRyes" is found in the Liz1 text at index 1 or later,
            // because the search starts at index 1 and needs a positive result. Null or empty text
            // gives false.
            string info = myMasterDatabase.get_SystemZusatzInfo().get_Liz1();
            if (string.IsNullOrEmpty(info) == false) {
                if (info.IndexOf("#MTRyes", 1) > 0)
                    isEnabled = true;
            }

            return isEnabled;
        }
    }
}
