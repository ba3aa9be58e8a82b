using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ADODB;
using de.syriRia.Diagnostics;
using de.syriRia.Settings;
using de.syriRia.TerminService.SelfHost;
using de.syriRia.ServiceProviderCore;

#pragma warning disable 612
namespace de.syriRia.Terminplaner
{
    public partial class TerminWatcher : IDisposable, de.syriRia.Net.IServiceProviderWrapperProperties, de.syriRia.Settings.Interfaces.ITerminService
    {
        #region private Methods

        /// <summary>
        /// GibColPatienten
        /// </summary>
        /// <param name="SQLFRage"></param>
        /// <param name="colPatienten"></param>
        /// <returns></returns>
        private int GibColPatienten(string SQLFRage, out ColDBObjectStammNew<clPatientWrapper> colPatienten)
        {
            // Opens a fresh ADODB connection for each call and reads the query forward-only.
            // Returns the number of patients, 0 when the query yields no rows, or -1 after an
            // exception; in that case colPatienten keeps any rows added before the failure.
            ADODB.Connection conn = null;
            ADODB.Recordset rs = null;
            int anzahl = 0;
            colPatienten = new ColDBObjectStammNew<clPatientWrapper>();
            try
            {
                conn = new ADODB.Connection();
                conn.Open(mProviderString.ADODBConnectionString, "", "", -1);
                rs = new ADODB.Recordset();
                // Replaces the shared mclPatient field with a new instance on every call, before
                // the query runs.
                mclPatient = new dalvoTo.clPatient();
                rs.Open(SQLFRage, conn, CursorTypeEnum.adOpenForwardOnly, LockTypeEnum.adLockOptimistic);
                // An empty recordset has both BOF and EOF set, so the loop is skipped and anzahl
                // stays 0.
                if (!rs.BOF && !rs.EOF)
                {
                    rs.MoveFirst();
                    while (!rs.EOF)
                    {
                        // Each patient is keyed by "P" plus its PatId, e.g. PatId 17 gives the key
                        // "P17".
                        string patId = "P" + rs.Fields["PatId"].Value.ToString();
                        clPatientWrapper patient = new clPatientWrapper(rs);
                        colPatienten.Add(patId, patient);
                        rs.MoveNext();
                    }
                    anzahl = colPatienten.Count;
                }
            }
            catch (Exception e1)
            {
                Verboser.WriteLineError(e1);
                string message = e1.Message;
                // -1 lets callers tell a failed query apart from an empty result, which returns 0.
                anzahl = -1;
            }
            finally
            {
                // State 0 is ADO's closed state, so only open objects are closed; this runs after
                // errors as well, including a failed Open.
                if (rs != null && rs.State != 0)
                {
                    rs.Close();
                }
                rs = null;
                if (conn != null)
                {
                    if (conn.State != 0)
                    {
                        conn.Close();
                    }
                    conn = null;
                }
            }
            return anzahl;
        }

        /// <summary>
        /// GibColAusnahmen
        /// </summary>
        /// <param name="SQLFRage"></param>
        /// <param name="colAusnahmen"></param>
        /// <returns></returns>
        private int GibColAusnahmen(string SQLFRage, out dalvoTo.colAusnahmenStamm colAusnahmen)
        {
            // Same connection, query and cleanup pattern as GibColPatienten: count on success, 0
            // for no rows, -1 after an exception.
            ADODB.Connection conn = null;
            ADODB.Recordset rs = null;
            int anzahl = 0;
            colAusnahmen = new dalvoTo.colAusnahmenStamm();
            try
            {
                conn = new ADODB.Connection();
                conn.Open(mProviderString.ADODBConnectionString, "", "", -1);
                rs = new ADODB.Recordset();
                mclAusnahme = new dalvoTo.clAusnahme();
                rs.Open(SQLFRage, conn, CursorTypeEnum.adOpenForwardOnly, LockTypeEnum.adLockOptimistic);

                if (!rs.BOF && !rs.EOF)
                {
                    rs.MoveFirst();
                    while (!rs.EOF)
                    {
                        // Direct casts: a NULL or a differently typed column value throws here and
                        // the whole call ends in the catch with -1.
                        var praxisOffen = (bool)rs.Fields["PraxisOffen"].Value;
                        var zeile = (short)rs.Fields["Zeile"].Value;
                        var artTabelle = (short)rs.Fields["ArtTabelle"].Value;
                        string grund = rs.Fields["Grund"].Value.ToString();
                        string uhrzeit = rs.Fields["Uhrzeit"].Value.ToString();
                        string bundesland = rs.Fields["BundesLand"].Value.ToString();
                        var ausnahmeId = (int)rs.Fields["AusnahmeId"].Value;
                        var vonTag = (int)rs.Fields["vontag"].Value;
                        var bisTag = (int)rs.Fields["bistag"].Value;

                        // The collection key is "A" plus the exception ID, e.g. AusnahmeId 42
                        // gives "A42".
                        var strKey = "A" + ausnahmeId.ToString();
                        // All arguments are passed by ref, as the collection's Add signature
                        // requires.
                        colAusnahmen.Add(ref uhrzeit, ref zeile, ref artTabelle, ref bisTag, ref vonTag, ref ausnahmeId, ref grund, ref praxisOffen, ref bundesland, ref strKey);

                        rs.MoveNext();
                    }
                    anzahl = colAusnahmen.Count;
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                string message = ex.Message;
                anzahl = -1;
            }
            finally
            {
                if (rs != null && rs.State != 0)
                {
                    rs.Close();
                }
                rs = null;
                if (conn != null)
                {
                    if (conn.State != 0)
                    {
                        conn.Close();
                    }
                    conn = null;
                }
            }
            return anzahl;
        }

        /// <summary>
        /// Umlaute im String ersetzen
        /// </summary>
        /// <param name="MitUmlaut"></param>
        /// <returns></returns>
        private string ErsetzeUmlaut(string MitUmlaut)
        {
            // Builds the result one character at a time: Ä/ä, Ö/ö and Ü/ü become two-letter forms
            // and ß becomes "ss", e.g. "Müßig" gives "Muessig". A null argument throws at
            // MitUmlaut.Length.
            string ohneUmlaut = "";
            for (int i = 0; i < MitUmlaut.Length; i++)
            {
                switch (MitUmlaut.Substring(i, 1))
                {
                    case "Ä":
                        ohneUmlaut += "Ae";
                        // continue skips the plain copy below, so a replaced character is not also
                        // appended unchanged.
                        continue;
                    case "ä":
                        ohneUmlaut = ohneUmlaut + "ae";
                        continue;
                    case "Ö":
                        ohneUmlaut += "Oe";
                        continue;
                    case "ö":
                        ohneUmlaut = ohneUmlaut + "oe";
                        continue;
                    case "Ü":
                        ohneUmlaut += "Ue";
                        continue;
                    case "ü":
                        ohneUmlaut = ohneUmlaut + "ue";
                        continue;
                    case "ß":
                        ohneUmlaut += "ss";
                        continue;
                }
                // Any character without a case above is copied as is.
                ohneUmlaut += MitUmlaut.Substring(i, 1);
            }

            return ohneUmlaut;
        }

        private int DoGibOrte(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            int nOrteCount = 0;
            string PLZ = "";
            string[] s = new string[2];

            OrtsSuche pOrtsSuche = OrtsSuche.OrtId;

            // Upper-casing and trimming make the command match case-insensitively, e.g. " ortplz"
            // becomes "ORTPLZ". This line is outside the try block, so a missing or null entry
            // throws to the caller instead of producing an error reply.
            var pOrdtSuch = e.State.ToDo[1].ToString().ToUpper().Trim();

            switch (pOrdtSuch)
            {
                case "ORTID":
                    pOrtsSuche = OrtsSuche.OrtId;
                    break;
                case "ORTPLZ":
                    pOrtsSuche = OrtsSuche.PLZ;
                    break;
                case "ORTPLZUNDNAME":
                case "SPEICHEREORT":
                    pOrtsSuche = OrtsSuche.PLZundName;
                    break;
                default:
                    pOrtsSuche = OrtsSuche.fehler;
                    break;
            }

            try
            {
                System.Collections.Generic.List<clOrtWrapper> pOrte = null;

                var oOrtL = new PatientOrtGetter(mProviderString);

                switch (pOrtsSuche)
                {
                    case OrtsSuche.OrtId:
                        // Searches the ID column with a limit of 1. A hit counts only if the
                        // returned row's OrtId equals the requested ID; otherwise the count stays
                        // 0 and the "not found" reply is sent.
                        var pOrtId = Convert.ToInt32(e.State.ToDo[2]);
                        pOrte = oOrtL.GetOrteSearchList(ColumnKeys.COL_ID, pOrtId.ToString(), 1);

                        nOrteCount = 0;
                        if (pOrte.Count > 0)
                        {
                            var r = pOrte[0];
                            if (pOrtId == r.OrtId)
                                nOrteCount = pOrte.Count;
                        }

                        break;
                    case OrtsSuche.PLZundName:
                        // SpeichereOrt bringt den Ort als XML (clOrt), OrtPLZundName Postleitzahl und Name
                        var pOrtXML = pOrdtSuch == "SPEICHEREORT" ? clOrtWrapper.FromXml(e.State.ToDo[2].ToString()) : null;
                        PLZ = (pOrtXML != null ? pOrtXML.Postleitzahl : e.State.ToDo[2].ToString()).Trim();
                        var pOrtString = (pOrtXML != null ? pOrtXML.OrtName : e.State.ToDo[3].ToString()).Trim();

                        // A null result means no place with this name and postcode exists yet.
                        var clOrt = oOrtL.GetOrtNamePLZ(pOrtString, PLZ);

                        // neuer Ort
                        if (clOrt == null)
                        {
                            // A new place keeps the other fields from the XML when there is one.
                            // Its OrtId is set to 0 and it gets the trimmed postcode and name
                            // before Speichere is called.
                            dalvoTo.clOrt neuerOrt = pOrtXML != null ? pOrtXML.ToClOrt() : new dalvoTo.clOrt();
                            neuerOrt.OrtId = 0;
                            neuerOrt.Postleitzahl = PLZ;
                            neuerOrt.OrtName = pOrtString;
                            neuerOrt.Speichere();

                            mMyMasterDatabase.LadeOrte();

                            clOrt = new clOrtWrapper(neuerOrt);
                        }
                        pOrte = new System.Collections.Generic.List<clOrtWrapper>();
                        pOrte.Add(clOrt);
                        // This mode always answers with exactly one place, whether it was found or
                        // just created.
                        nOrteCount = 1;
                        break;
                    case OrtsSuche.PLZ:
                        PLZ = e.State.ToDo[2].ToString().Trim();
                        var pAnzMax = Convert.ToInt32(e.State.ToDo[3]);
                        pOrte = oOrtL.GetOrteSearchList(ColumnKeys.COL_ZIPCODE, PLZ, pAnzMax);
                        nOrteCount = pOrte.Count;
                        break;
                    default:
                        // The fehler mode yields -1, which selects the "not supported" error reply
                        // below.
                        nOrteCount = -1;
                        break;
                }

                // Fehler
                if (nOrteCount == -1)
                {
                    // Both error branches set nOrteCount to 1, so the copy loop at the end takes
                    // exactly the one message in s[2].
                    s = new string[3];
                    s[0] = "Fehler";
                    s[1] = "1";
                    s[2] = "Der übergebene Schalter wird nicht unterstützt.";
                    nOrteCount = 1;
                }
                // nicht gefunden
                else if (nOrteCount == 0)
                {
                    s = new string[3];
                    s[0] = "Fehler";
                    s[1] = "1";
                    // nOrteCount is always 0 here, so the message reads "Gefunden: 0 Orte."
                    s[2] = "Gefunden: " + nOrteCount + " Orte.";
                    nOrteCount = 1;
                }
                // erwartungskonform gefunden
                else
                {
                    // For example, 3 places give a 5-element array: "OK", "3" and three XML
                    // strings.
                    s = new string[nOrteCount + 2];
                    s[0] = "OK";
                    s[1] = nOrteCount + "";

                    for (int i = 0; i < nOrteCount; i++)
                    {
                        s[i + 2] = pOrte[i].GibXML();
                    }
                }
            }
            // Fehler abgefangen
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                s = new string[3];
                s[0] = "Fehler";
                s[1] = "1";
                s[2] = ex.Message;
                // An exception while searching or saving also produces a three-element "Fehler"
                // reply carrying the exception message.
                nOrteCount = 1;
            }

            // mData kopieren
            mData = new string[nOrteCount + 2];
            // mData has nOrteCount + 2 elements. The loop copies s[2] through s[nOrteCount + 1],
            // and the return value equals mData.Length.
            mData[0] = s[0];
            mData[1] = s[1];
            for (int i = 1; i <= nOrteCount; i++)
            {
                mData[i + 1] = s[i + 1];
            }

            return nOrteCount + 2;
        }

        /// <summary>
        /// Die Praxen der Stammdaten, deren Name mit ToDo[2] beginnt ("" = alle), je Praxis eine Zeile XML (clPraxisNeu).
        /// </summary>
        private int DoGibPraxen(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            // The match is a case-insensitive prefix test, so "pra" matches a practice named
            // "Praxis Nord". Each matching practice is added to the reply as XML produced by
            // WandleObjectInXMLString.
            return Befehl(e, out mData, (ev, r) =>
            {
                string pName = ev.State.ToDo[2].ToString().Trim();
                bool opt = true;
                foreach (dalvoTo.clPraxisNeu praxis in mMyMasterDatabase.StammPraxen)
                {
                    object temp = praxis;
                    if (praxis.PraxisName.StartsWith(pName, StringComparison.OrdinalIgnoreCase))
                        r.Add(mMyMasterDatabase.WandleObjectInXMLString(ref temp, ref opt));
                }
            });
        }

        private int DoGibPersonalAusnahmenStatistik(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            System.Collections.Generic.List<string> retList = new System.Collections.Generic.List<string>();

            try
            {
                int jahr = int.Parse((string)e.State.ToDo[2]);
                int quartal = int.Parse((string)e.State.ToDo[3]);

                retList.Add("OK");
                retList.Add("");

                List<PersonalAusnahme> ausnahmenList = new List<PersonalAusnahme>();
                // The connection is disposed once the exceptions have been read; the returned list
                // is used after the using block ends.
                using (SqlConnection myConn = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    myConn.Open();
                    ausnahmenList = DBUtility.PersonalAusnahmenAusDBLesen(Convert.ToInt16(jahr), quartal, myConn, mMyMasterDatabase.get_StammPersonen());
                }

                // SortedList groups the exceptions by PersonID and iterates the persons in
                // ascending ID order.
                SortedList<short, List<object>> SortAusnahmenNachDoc = new SortedList<short, List<object>>();
                foreach (PersonalAusnahme a in ausnahmenList)
                {
                    if (!SortAusnahmenNachDoc.ContainsKey(a.PersonID))
                        SortAusnahmenNachDoc.Add(a.PersonID, new List<object>());

                    SortAusnahmenNachDoc[a.PersonID].Add(a);
                }

                foreach (KeyValuePair<short, List<object>> singleDocAusnahmen in SortAusnahmenNachDoc)
                {
                    short docID = singleDocAusnahmen.Key;
                    List<object> singleDocPerAusnahmenList = singleDocAusnahmen.Value;

                    // Per person the reply holds the ID, the number of exceptions, then each
                    // exception as text. For example, person 3 with 2 entries and person 7 with 1
                    // gives "OK", "7", "3", "2", a, b, "7", "1", c.
                    retList.Add(docID + "");
                    retList.Add(singleDocPerAusnahmenList.Count + "");
                    foreach (PersonalAusnahme includedAus in singleDocPerAusnahmenList)
                    {
                        retList.Add(includedAus.ToString());
                    }
                }

            }
            catch (Exception e1)
            {
                retList = CreateErrorResult(e1);
            }

            // Index 1 is rewritten with the number of entries after the first two, on both the
            // success list and the list from CreateErrorResult.
            retList[1] = (retList.Count - 2) + "";
            mData = retList.ToArray();
            return retList.Count;
        }

        private int DoLoescheTermin(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            System.Collections.Generic.List<string> retList = new System.Collections.Generic.List<string>();
            try
            {
                retList = new System.Collections.Generic.List<string>();
                retList.Add("OK");
                retList.Add("");
                var belTerminXML = (string)e.State.ToDo[2];
                dalvoTo.clBelegteTermine belTermin = new dalvoTo.clBelegteTermine();
                dalvoTo.WandleXML X2C = new dalvoTo.WandleXML();

                object tempResult = null;

                // The booked appointment is converted by WandleXML and the master record by
                // mMyMasterDatabase. A cast that doesn't match the XML's type throws and leads to
                // the error reply.
                X2C.WandleXMLStringInObjectNew(ref belTerminXML, ref tempResult);
                belTermin = (dalvoTo.clBelegteTermine)tempResult;

                var terminMasterXML = (string)e.State.ToDo[3];
                syvaVikKernelV310S.clBelTermineMaster belTerminMaster = new syvaVikKernelV310S.clBelTermineMaster();

                object tempResult1 = null;

                mMyMasterDatabase.WandleXMLStringInObject(ref terminMasterXML, ref tempResult1);
                belTerminMaster = (syvaVikKernelV310S.clBelTermineMaster)tempResult1;

                var detailCount = int.Parse((string)e.State.ToDo[4]);

                var startPersonalIndex = 4;
                var colBelTerminePersonal = new syvaVikKernelV310S.colBelTerminePersonal();
                if (detailCount > 0)
                {
                    startPersonalIndex = 5;
                    colBelTerminePersonal = GetColBelTerminePersonal(e.State.ToDo, startPersonalIndex, detailCount);

                    // With no details, startPersonalIndex stays 4 and the trailing fields are read
                    // from 5 to 12. With a returned collection of 2 items it becomes 6, and they
                    // are read from 7 to 14.
                    startPersonalIndex += (colBelTerminePersonal.Count - 1);
                }

                // Master record and staff details are attached to the appointment before it is
                // passed to ByteLoescheTermin.
                belTermin.set_BelNewTerminMaster(ref belTerminMaster);
                belTermin.set_BelNewPersonal(ref colBelTerminePersonal);


                string letztNameExt = (string)e.State.ToDo[startPersonalIndex + 1];
                string vornameExt = (string)e.State.ToDo[startPersonalIndex + 2];
                int patID = int.Parse((string)e.State.ToDo[startPersonalIndex + 3]);
                bool nochNichtErschienenĹöschen = bool.Parse((string)e.State.ToDo[startPersonalIndex + 4]);
                bool FallUnbekannt = bool.Parse((string)e.State.ToDo[startPersonalIndex + 5]);
                string ArtBuchung = (string)e.State.ToDo[startPersonalIndex + 6];
                int ArtBuchungID = int.Parse((string)e.State.ToDo[startPersonalIndex + 7]);
                // Only the exact string "1" turns suppression on; any other value leaves it off.
                bool unterdrueckeMVZ = (((string)e.State.ToDo[startPersonalIndex + 8])) == "1";


                mclAdminTool.SwitchTerminvergabe(ref mMyMasterDatabase);

                var loeschen = mclAdminTool.ByteLoescheTermin(ref belTermin, ref letztNameExt, ref vornameExt, ref patID, ref nochNichtErschienenĹöschen, ref FallUnbekannt, ref ArtBuchung);
                // Runs only when ByteLoescheTermin succeeded, so mDates keeps entries that still
                // exist in the database.
                if (loeschen)
                    mDates.DeleteTermin(belTermin.get_BelegteTermineID());

                if (!loeschen)
                {
                    // The error reply includes the appointment ID so a failed deletion can be
                    // matched to its request.
                    retList = CreateErrorResult("DoLoescheTermin: Der Termin konnte nicht gelöscht werden (ByteLoescheTermin lieferte false) - belTermin.ID = " + belTermin.get_BelegteTermineID().ToString());
                }
                else
                {
                    // Builds a patient appointment record carrying the deleted appointment's ID
                    // and the current practice's MvzLfdNummer. It is sent as XML to
                    // LoescheTerminAusMVZ only while mMVZConnected is true.
                    var patientenTerminExt = new syvaVikKernelV310S.clPatientTermine();
                    patientenTerminExt.set_ExtTerminId(belTermin.get_BelegteTermineID());

                    short MvzLfdNummer = mMyMasterDatabase.mAktPraxis.MvzLfdNummer;
                    patientenTerminExt.set_MvzLfdNummer(ref MvzLfdNummer);
                    object tempGetTerminVar = patientenTerminExt;
                    if (mMVZConnected)
                        LoescheTerminAusMVZ(X2C.WandleObjectInXMLStringNew(ref tempGetTerminVar, true));

                    DoBehandleLöschungOderStornoBeiTerMed(belTermin, nochNichtErschienenĹöschen, patID, unterdrueckeMVZ);

                    // mDataToSend is replaced by a one-element array holding the received
                    // appointment XML. The reply itself stays "OK" with a count of 0.
                    mDataToSend = new string[1];
                    mDataToSend[0] = belTerminXML;
                }
            }
            catch (Exception e1)
            {
                retList = CreateErrorResult(e1);
            }

            // On success the count is 0, since only "OK" and the count slot are present.
            retList[1] = (retList.Count - 2) + "";
            data = retList.ToArray();
            return retList.Count;
        }

        /// <summary>
        /// Ignores the request arguments and replies with the two entries "OK" and "0", returning
        /// 2.
        /// </summary>
        private int IsServerOnLine(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            System.Collections.Generic.List<string> retList = new System.Collections.Generic.List<string>();
            try
            {
                retList.Add("OK");
                retList.Add("");
            }
            catch (Exception e1)
            {
                retList = CreateErrorResult(e1);
            }
            retList[1] = (retList.Count - 2) + "";
            data = retList.ToArray();
            return retList.Count;
        }
        #endregion
    }
}
