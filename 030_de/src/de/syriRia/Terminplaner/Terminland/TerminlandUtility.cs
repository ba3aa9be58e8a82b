/*
 * Shared helpers for the Terminland exchange. They clear and copy files in the upload, download
 * and Ablage folders, and convert between Terminland date strings and local DateTime values. They
 * also build a TLTerminWrapper from a stored online booking. For a Terminland event, GetTLTermin
 * copies the fields from TLVEvent, or reads them back from the dates cache when the status is
 * AngefragtNichtNeu. For a TerMed entry, it maps the calendar fields through the online matching
 * file. Date conversion passes through the static DateUTC, which all callers share. The rest are
 * small file, directory, thread and status helpers.
 */
#region inklude Namespaces

using System;
using System.Collections.Generic; //für List<T>
using System.Globalization;
using System.Text; // für Enoding.Default
using System.IO;
using System.Threading;
using de.syriRia.Settings;
using dalvoTo;
using syvaVikKernelV310S;

using de.syriRia.Settings.Terminland;
using de.syriRia.Settings.TerMed;
using de.syriRia.Terminplaner.TerMed;
using de.syriRia.Terminplaner.Terminland.Helper;

#endregion

namespace de.syriRia.Terminplaner.Terminland
{
    internal static class TerminlandUtility
    {
        /// <summary>
        /// Terminland timestamps are written as day, a literal T, time, and a literal Z. These two
        /// formats build the day and time parts in TerminlandDatumsStringErmitteln.
        /// </summary>
        private const string DATETIME_FORMATSTRINGDAY = "yyyyMMdd";
        private const string DATETIME_FORMATSTRINGTIME = "HHmmss";

        /// <summary>
        /// Terminland birthdates are eight digits without separators. TerMed birthdates are parsed
        /// with dashes instead, in GetTerMedtermin.
        /// </summary>
        private const string BIRTHDATE_FORMATSTRING = "yyyyMMdd";

        /// <summary>
        /// Empties the upload and download folders but leaves their subfolders. Any failure, such
        /// as an unset or missing folder or a locked file, is logged and ends the cleanup. A
        /// failure in Upload therefore leaves Download untouched.
        /// </summary>
        public static void ClearUpDownFolder(TerminlandSettings settings)
        {
            try
            {
                DeleteFilesInDir(settings.Upload);
                DeleteFilesInDir(settings.Download);
            }

            catch (Exception ex)
            {
                TLLog.LogIf(ex.ToString());
            }
        }

        /// <summary>
        /// Copies src into dstDir under its own file name and overwrites an existing file of that
        /// name. Exceptions reach the caller.
        /// </summary>
        public static void KopiereInAblage(string src, string dstDir)
        {
            string fn = Path.GetFileName(src);
            string dst = Path.Combine(dstDir, fn);

            File.Copy(src, dst, true);
        }

        /// <summary>
        /// Deletes only the files directly in dir. The first file that cannot be deleted throws and
        /// stops the loop.
        /// </summary>
        private static void DeleteFilesInDir(string dir)
        {
            string[] fns = Directory.GetFiles(dir);

            foreach (string fn in fns)
            {
                File.Delete(fn);
            }
        }

        public static DateTime TerminlandDatumsStringUmwandeln(string terminlandDatumsString)
        {
            // A value shaped like yyyyMMddTHHmmssZ loses both letters and becomes yyyyMMddHHmmss.
            // It is parsed exactly and then passed to DateTimeUtility for conversion to local
            // time. Any other shape throws FormatException.
            return DateTimeUtility.InLocaleZeitUmwandeln(DateTime.ParseExact(terminlandDatumsString.Replace("T", "").Replace("Z", ""), "yyyyMMddHHmmss", null));
        }

        public static string TerminlandDatumsStringErmitteln(DateTime dateLocal)
        {
            // The converted value is kept in the static DateUTC, which always holds the last value
            // converted here.
            DateUTC = DateTimeUtility.InTerminlandZeitUmwandeln(dateLocal);

            string day = DateUTC.ToString(DATETIME_FORMATSTRINGDAY);
            string time = DateUTC.ToString(DATETIME_FORMATSTRINGTIME);
            // The result has the shape yyyyMMddTHHmmssZ, which TerminlandDatumsStringUmwandeln
            // reads back.
            return string.Format("{0}T{1}Z", day, time);
        }

        public static DateTime TerminlandGeburtsdatumsStringUmwandeln(string terminlandGeburtsdatum)
        {
            var val = new DateTime();

            // Null or empty input returns the default DateTime (DateTime.MinValue) instead of an
            // error. Other input must be exactly yyyyMMdd, or ParseExact throws.
            if (!string.IsNullOrEmpty(terminlandGeburtsdatum))
            {
                val = DateTime.ParseExact(terminlandGeburtsdatum, BIRTHDATE_FORMATSTRING, null);
            }
            return val;
        }

        /// <summary>
        /// Without an online matching the booking is read as a Terminland event, otherwise as a
        /// TerMed calendar entry. mDates is passed on for the cache lookup.
        /// </summary>
        public static TLTerminWrapper GetTLTermin(OnlineTerminDBObject dbTermin, TerminlandCFG cfg, OnlineMatchingCFG onlineMatchingTerMed, clDates mDates, claaTerminvergabe logProvider)
        {
            TLTerminWrapper tlTermin = null;

            if (onlineMatchingTerMed == null)
            {
                tlTermin = GetTLtermin(dbTermin, cfg, mDates, logProvider);
            }
            else
            {
                tlTermin = GetTerMedtermin(dbTermin, null, logProvider, onlineMatchingTerMed);
            }
            return tlTermin;
        }

        /// <summary>
        /// Builds the wrapper from a Terminland event. For every status except AngefragtNichtNeu,
        /// patient and appointment data are copied from TLVEvent. For AngefragtNichtNeu they come
        /// from the local dates cache instead. The ID mapping, status and creation time are set in
        /// both cases.
        /// </summary>
        private static TLTerminWrapper GetTLtermin(OnlineTerminDBObject dbTermin,
                                                    TerminlandCFG cfg,
                                                    clDates mDates, claaTerminvergabe logProvider
                                                    )
        {
            var tlTermin = new TLTerminWrapper();

            // Status strings that match no enum member fall back to TLTerminStatus.Init, so such
            // events take the full-copy branch.
            TLTerminStatus status = TerminStatusErmitteln(dbTermin.TLVEvent.Status);

            if (status != TLTerminStatus.AngefragtNichtNeu)
            {
                tlTermin.KalenderName = dbTermin.TLVEvent.Calendar.Title;
                tlTermin.KalenderSourceID = dbTermin.TLVEvent.Calendar.Source;
                tlTermin.BehandlerID_MO = dbTermin.MEDorganizerBehandlerID;
                tlTermin.PatientAddress = dbTermin.TLVEvent.Customer.Address;
                tlTermin.PatientEmail = dbTermin.TLVEvent.Customer.Email;
                tlTermin.PatientGebDat = TerminlandGeburtsdatumsStringUmwandeln(dbTermin.TLVEvent.Customer.DateOfBirth);
                tlTermin.PatientName = dbTermin.TLVEvent.Customer.LastName;
                tlTermin.PatientNeu = TerminlandAttributeHelper.GetNeuPatientAttributeValue(dbTermin.TLVEvent, cfg);
                tlTermin.PatientOrt = dbTermin.TLVEvent.Customer.City;
                tlTermin.PatientPLZ = dbTermin.TLVEvent.Customer.PostalCode;
                tlTermin.PatientTelefon = dbTermin.TLVEvent.Customer.Phone;
                tlTermin.PatientTitle = dbTermin.TLVEvent.Customer.Title;
                tlTermin.PatientVersicherung = TerminlandAttributeHelper.GetVersicherungAttributeValue(dbTermin.TLVEvent, cfg);
                tlTermin.PatientVorname = dbTermin.TLVEvent.Customer.FirstName;
                tlTermin.TerminBlock = dbTermin.TLVEvent.Block;
                tlTermin.TerminCommand = TLTerminCommand.None;
                // A malformed DTEnd or DTStart throws FormatException out of this method before
                // the wrapper is returned.
                tlTermin.TerminEnde = TerminlandDatumsStringUmwandeln(dbTermin.TLVEvent.DTEnd);
                tlTermin.TerminKommentar = dbTermin.TLVEvent.Comment;
                tlTermin.Comment = dbTermin.TLVEvent.Comment;

                MethodAttributeInfo methode = TerminlandAttributeHelper.GetMethodeAttributeValue(dbTermin.TLVEvent, cfg);
                tlTermin.TerminMethode = methode.Title;
                tlTermin.TerminMethodeSourceID = methode.SourceID;
                tlTermin.MethodeID_MO = dbTermin.MEDorganizerMethodeID;

                tlTermin.TerminStart = TerminlandDatumsStringUmwandeln(dbTermin.TLVEvent.DTStart);
            }
            else
            {

                //die weiteren Paramter aus Datescache lesen
                TerminInfosAusDatesCacheLesen(dbTermin, mDates, tlTermin, logProvider);
            }

            // IDTL is always the Terminland source id. IDMO is only set when Target is non-empty.
            tlTermin.TerminID = new TLTerminIDMapping();
            tlTermin.TerminID.IDTL = dbTermin.TLVEvent.Source;

            if (!String.IsNullOrEmpty(dbTermin.TLVEvent.Target))
            {
                int result = -1;
                // int.TryParse writes 0 on failure, so a non-numeric Target gives IDMO 0.
                int.TryParse(dbTermin.TLVEvent.Target, out result);
                tlTermin.TerminID.IDMO = result;
            }

            tlTermin.TerminStatus = status;

            tlTermin.ErstelltAm = dbTermin.ErstelltAm;

            return tlTermin;
        }

        /// <summary>
        /// Maps a TerMed calendar entry. Patient and appointment fields are filled only for
        /// Angefragt, AngefragtGesehen and Bestaetigt. For any other status the wrapper carries
        /// only the ID mapping, status and creation time set after the switch. mDates is not read
        /// in this method.
        /// </summary>
        public static TLTerminWrapper GetTerMedtermin(OnlineTerminDBObject dbTermin, clDates mDates, claaTerminvergabe logProvider, OnlineMatchingCFG matching)
        {
            var tlTermin = new TLTerminWrapper();
            CalDavStatus tmStatus = dbTermin.TerMedCalendar.Status;

            switch (tmStatus)
            {
                case CalDavStatus.Angefragt:
                case CalDavStatus.AngefragtGesehen:
                case CalDavStatus.Bestaetigt:

                    // Both ids are turned into strings because the matching dictionaries are
                    // indexed by string keys.
                    string onlineBehandlerId = dbTermin.TerMedCalendar.DoctorsId.ToString();
                    string onlineMethodeId = dbTermin.TerMedCalendar.Reason.ToString();

                    // Throws InvalidOperationException before any field is set, so the two
                    // dictionary lookups below only run once both ids passed their checks.
                    ThrowIfMatchingIncomplete(matching, onlineBehandlerId, onlineMethodeId);

                    tlTermin.KalenderName = matching.MatchingCalendar[onlineBehandlerId].OnlineTitle;
                    tlTermin.KalenderSourceID = onlineBehandlerId;
                    tlTermin.BehandlerID_MO = dbTermin.MEDorganizerBehandlerID;
                    tlTermin.PatientAddress = dbTermin.TerMedCalendar.Str;
                    tlTermin.PatientEmail = dbTermin.TerMedCalendar.EMail;

                    DateTime birthday;
                    // The birthdate must be yyyy-MM-dd. On failure TryParseExact leaves birthday
                    // at DateTime.MinValue, and that value is both logged and stored.
                    if (!DateTime.TryParseExact(dbTermin.TerMedCalendar.Birth, "yyyy-MM-dd", null, DateTimeStyles.None, out birthday))
                    {
                        TerMedLog.Log($"Für den TerMed-Patienten '{dbTermin.TerMedCalendar.Name} {dbTermin.TerMedCalendar.Surname}' wurde ein nicht erkennbares Geburtsdatum '{dbTermin.TerMedCalendar.Birth}' übermittelt - MEDorganizer setzt das Geburtsdatum als '{birthday}'.");
                    }

                    tlTermin.PatientGebDat = birthday;

                    tlTermin.PatientName = dbTermin.TerMedCalendar.Surname;
                    // PatientNeu is always false for TerMed entries, whereas Terminland events
                    // take it from an event attribute.
                    tlTermin.PatientNeu = false;
                    tlTermin.PatientOrt = dbTermin.TerMedCalendar.City;
                    tlTermin.PatientPLZ = dbTermin.TerMedCalendar.Zip;
                    tlTermin.PatientTelefon = dbTermin.TerMedCalendar.Tel;
                    tlTermin.PatientTitle = TerMedHelper.GetMOTitleFromTerMed(dbTermin.TerMedCalendar.Gender);
                    tlTermin.PatientVersicherung = TerMedHelper.GetMOVersicherungFromTerMed(dbTermin.TerMedCalendar.Ins);
                    tlTermin.PatientVorname = dbTermin.TerMedCalendar.Name;
                    tlTermin.TerminBlock = false;
                    tlTermin.TerminCommand = TLTerminCommand.None;
                    // Start and end carry the slot times.
                    tlTermin.TerminEnde = dbTermin.TerMedCalendar.DtEnd.Date;
                    tlTermin.TerminKommentar = "";
                    tlTermin.Comment = PrepareTerMedDescription(dbTermin.TerMedCalendar.Description);

                    tlTermin.TerminMethode = matching.Matching[onlineMethodeId].OnlineTitle;
                    tlTermin.TerminMethodeSourceID = onlineMethodeId;
                    tlTermin.MethodeID_MO = dbTermin.MEDorganizerMethodeID;

                    tlTermin.TerminStart = dbTermin.TerMedCalendar.DtStart.Date;

                    break;

                default:
                    break;

            }

            // The mapping is set regardless of status. It uses the TerMed Uid as the online id and
            // the stored MEDorganizer appointment id.
            tlTermin.TerminID = new TLTerminIDMapping();
            tlTermin.TerminID.IDTL = dbTermin.TerMedCalendar.Uid;
            tlTermin.TerminID.IDMO = dbTermin.MEDorganizerTerminID;
            // The TerMed status is translated into TLTerminStatus, so wrappers from both sources
            // carry the same status type.
            TLTerminStatus status = TerMedHelper.WandleInTerminlandStatus(tmStatus);
            tlTermin.TerminStatus = status;

            tlTermin.ErstelltAm = dbTermin.ErstelltAm;

            return tlTermin;
        }

        /// <summary>
        /// Turns the escaped sequences backslash-n, backslash-comma and backslash-semicolon into a
        /// line break, a comma and a semicolon. For example, the text a\, b\nc becomes "a, b", a
        /// line break, then "c". A null description throws NullReferenceException.
        /// </summary>
        private static string PrepareTerMedDescription(string description)
        {
            return description.Replace(@"\n", Environment.NewLine)
                .Replace(@"\,", ",")
                .Replace(@"\;", ";");
        }

        private static void ThrowIfMatchingIncomplete(OnlineMatchingCFG matching, string onlineBehandlerId, string onlineMethodeId)
        {
            // If both checks fail, the method message overwrites the behandler message, so only
            // the method problem is thrown.
            string msg = "";

            if (!matching.CheckBehandlerMatching(onlineBehandlerId))
            {
                msg = string.Format("Der Online-Behandler {0} wurde noch nicht gematcht.", onlineBehandlerId);
            }

            if (!matching.CheckMethodenMatching(onlineMethodeId))
            {
                msg = string.Format("Die Online-Methode {0} wurde noch nicht gematcht.", onlineMethodeId);
            }

            if (!string.IsNullOrEmpty(msg))
            {
                throw new InvalidOperationException(msg);
            }
        }


        /// <summary>
        /// Fills the wrapper from the cached record whose id is the event Target. The record's XML
        /// list holds the appointment at index 1 and the staff count at index 2. The first staff
        /// entry is at index 3 when the count is positive, and the patient is at index 3 plus that
        /// count. With a count of 2, for example, staff entries sit at 3 and 4, only 3 is read, and
        /// the patient is at 5. Any exception while reading or converting goes to the system report
        /// and leaves the wrapper partly filled.
        /// </summary>
        private static void TerminInfosAusDatesCacheLesen(OnlineTerminDBObject dbTermin, clDates mDates, TLTerminWrapper tlTermin, claaTerminvergabe logProvider)
        {
            try
            {
                int terminID = 0;

                // A non-numeric Target skips the cache entirely, with no log entry and no fields
                // set.
                if (int.TryParse(dbTermin.TLVEvent.Target, out terminID))
                {
                    clTermin cachedXMLRecord = mDates.GetTermin(terminID);

                    var converter = new WandleXML();

                    #region tlTermin auffüllen

                    string xml = cachedXMLRecord.XML[1];

                    var neuerTermin = new clBelTermineMaster();
                    object exchangeObject = neuerTermin;
                    converter.WandleXMLStringInObjectNew(ref xml, ref exchangeObject);

                    tlTermin.MethodeID_MO = neuerTermin.MethodeID;

                    // The stored date is formatted by DB_BEN_Utility and read back with
                    // DateTime.Parse, so parsing follows the current culture.
                    DateTime terminDatum = DateTime.Parse(DB_BEN_Utility.GetUserDate(neuerTermin.Datum));

                    var terminVon = DB_BEN_Utility.GetUserUhrzeit(neuerTermin.GesamtVon);
                    var terminBis = DB_BEN_Utility.GetUserUhrzeit(neuerTermin.GesamtBis);

                    // Start and end combine the appointment day with the hour and minute of
                    // GesamtVon and GesamtBis, and seconds are set to zero.
                    tlTermin.TerminStart = new DateTime(terminDatum.Year, terminDatum.Month, terminDatum.Day, terminVon.Hour, terminVon.Minute, 0);
                    tlTermin.TerminEnde = new DateTime(terminDatum.Year, terminDatum.Month, terminDatum.Day, terminBis.Hour, terminBis.Minute, 0);

                    int anzahlMedPers = 0;
                    // A missing or non-numeric count gives 0, so the patient is then read from
                    // index 3.
                    int.TryParse(cachedXMLRecord.XML[2], out anzahlMedPers);

                    int xmlIndex = 3;

                    if (anzahlMedPers > 0)
                    {
                        string xml2 = cachedXMLRecord.XML[xmlIndex];

                        var personal = new clBelNewPersonal();
                        object exchangeObject2 = personal;
                        converter.WandleXMLStringInObjectNew(ref xml2, ref exchangeObject2);

                        tlTermin.BehandlerID_MO = personal.PersonID; // !!! Eigentlich ArztNr !!!
                    }

                    clPatientWrapper patientRecord = clPatientWrapper.FromXml(cachedXMLRecord.XML[xmlIndex + anzahlMedPers]);

                    tlTermin.PatientName = patientRecord.PatName;
                    tlTermin.PatientVorname = patientRecord.Vorname;
                    tlTermin.PatientGebDat = DateTime.Parse(DB_BEN_Utility.GetUserDate(patientRecord.GeburtsdatumZahl));
                    #endregion

                }
            }

            catch (Exception ex)
            {
                logProvider.SchreibeSystemReport(ex.ToString(), true, false);
            }
        }
        #region --Properties--

        /// <summary>
        /// Static, so every caller sees and overwrites the same value, which is the last one
        /// produced by TerminlandDatumsStringErmitteln.
        /// </summary>
        public static DateTime DateUTC { get; set; }

        #endregion

        /// <summary>
        /// Creates the target folder if needed, then writes the lines and overwrites any existing
        /// file. Encoding.Default decides the byte encoding, and its actual code page depends on
        /// the runtime and the system.
        /// </summary>
        public static void ToFileAusZeilen(string[] arrLines, string file)
        {
            string dir = Path.GetDirectoryName(file);

            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            File.WriteAllLines(file, arrLines, Encoding.Default);
        }

        /// <summary>
        /// errMsg is set to OK first and only replaced when creation fails, so an existing folder
        /// or a successful creation leaves OK. The exception is turned into the message and not
        /// rethrown.
        /// </summary>
        public static void TryCreateDirIfNot(string s01UploadDir, ref string errMsg)
        {
            string dir = s01UploadDir;
            errMsg = "OK";

            if (!Directory.Exists(dir))
            {
                try
                {
                    Directory.CreateDirectory(dir);
                }
                catch (Exception ex)
                {
                    errMsg = string.Format("Das Verzeichnis {0} konnte nicht erstellt werden: {1}", dir, ex.Message);
                }
            }
        }

        /// <summary>
        /// Returns an unstarted background thread, which does not keep the process alive at exit.
        /// The caller must call Start with its parameter.
        /// </summary>
        public static Thread CreateThread(ParameterizedThreadStart start, string threadName)
        {
            return new Thread(start)
            {
                IsBackground = true,
                Priority = ThreadPriority.Normal,
                Name = threadName
            };
        }

        /// <summary>
        /// True while a file named TLSyncBlockTest.yes exists in the Terminland folder. It is
        /// checked on every read, so creating or deleting the file takes effect without a restart.
        /// Reading this also creates the folder through TerminlandConfigFolder if it is missing.
        /// </summary>
        public static bool IsTLSyncBlockTest
        {
            get
            {
                bool value = false;

                string testFile = System.IO.Path.Combine(TLLog.TerminlandConfigFolder, "TLSyncBlockTest.yes");

                if (File.Exists(testFile))
                {
                    value = true;
                }

                return value;
            }
        }

        /// <summary>
        /// Parses the status by enum member name, case-sensitive. Enum.Parse also accepts numeric
        /// strings, even ones that match no member. Null, empty or unknown names are swallowed and
        /// give Init.
        /// </summary>
        public static TLTerminStatus TerminStatusErmitteln(string statusTL)
        {
            var status = TLTerminStatus.Init;

            try
            {
                status = (TLTerminStatus)Enum.Parse(typeof(TLTerminStatus), statusTL);
            }
            catch
            {
            }

            return status;
        }

    }
}
