using System;
using System.IO;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using syvaVikKernelV310S;
using dalvoTo;
using de.syriRia.Settings;
using de.syriRia.Settings.Interfaces;
using ADODB;
using de.syriRia.Terminplaner.TerMed;
using de.syriRia.Common;
using de.syriRia.Net;
using de.syriRia.Diagnostics;
using Field = ADODB.Field;
using Fields = ADODB.Fields;
using de.syriRia.TerminService.SelfHost;
using syriRia.TerminKernelCSharp;
using de.syriRia.ServiceProviderCore;
using de.syriRia.ServiceProviderCore.Delegates;

namespace de.syriRia.Terminplaner
{
    public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties, ITerminService
    {
        private int DoGibMoeglicheFreieTermine(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            int methodenId, geraeteId;
            int zeitFenster, indexHWPruefung;
            bool sofort;
            int gruppenId;
            string zuletzt;
            List<string> tmpData = new List<string>();

            try
            {
                methodenId = Convert.ToInt32(e.State.ToDo[2].ToString());
                geraeteId = Convert.ToInt32(e.State.ToDo[3].ToString());
                zeitFenster = Convert.ToInt32(e.State.ToDo[4].ToString());
                indexHWPruefung = Convert.ToInt32(e.State.ToDo[5].ToString());
                sofort = Convert.ToBoolean(e.State.ToDo[6].ToString());
                gruppenId = Convert.ToInt32(e.State.ToDo[7].ToString());
                zuletzt = e.State.ToDo[8].ToString();
                // new int[2] holds two zeros, so this starts as an empty two-dimensional object
                // array. ByteGibMoeglicheFreieTermine receives it by reference, and the table read
                // below is whatever the call leaves there.
                var moegl = Array.CreateInstance(typeof(object), new int[2]);

                // The admin tool is switched with the master database before the query, in the
                // same order as in GibBelegteTermineInternal.
                mclAdminTool.SwitchTerminvergabe(ref mMyMasterDatabase);
                mclAdminTool.ByteGibMoeglicheFreieTermine(ref methodenId, ref geraeteId, ref zeitFenster, ref mBundesLandKuerzel, ref mcolAusnahmen, ref indexHWPruefung, ref moegl, ref sofort, ref gruppenId, ref zuletzt);


                tmpData.Add("OK");

                // The leading number is the upper bound of the first dimension, and the loop stops
                // one short of it, so the number of triples equals that number. Example: an upper
                // bound of 2 gives "2/" followed by rows 0 and 1, as "2/a/b/c/d/e/f/".
                string retStr = string.Format("{0}/", moegl.GetUpperBound(0).ToString());
                for (int i = 0; i < moegl.GetUpperBound(0); i++)
                {
                    var c1 = moegl.GetValue(i, 0).ToString();
                    var value1 = moegl.GetValue(i, 1);
                    // Null cells in columns 1 and 2 are written as "0". Column 0 is converted
                    // directly, so a null there throws and ends in the error result.
                    var c2 = value1 == null ? "0" : value1.ToString();
                    var value = moegl.GetValue(i, 2);
                    var fr = value == null ? "0" : value.ToString();
                    retStr += string.Format("{0}/{1}/{2}/", c1, c2, fr);
                }
                tmpData.Add("1");
                tmpData.Add(retStr);

            }
            catch (Exception ex)
            {
                tmpData = CreateErrorResult(ex);
            }

            data = tmpData.ToArray();
            return tmpData.Count;
        }

        private int DoGibBelegteTermine(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            List<string> tmpData = new List<string>(new string[] { "OK", "" });
            try
            {
                var parameters = new object[e.State.ToDo.Count - 4];
                for (var i = 3; i < e.State.ToDo.Count - 1; i++)
                {
                    parameters[i - 3] = e.State.ToDo[i];
                }
                var sqlAbfrage = (SqlAbfrage)Enum.Parse(typeof(SqlAbfrage), (string)e.State.ToDo[2]);

                Verboser.WriteLineInfo($"DoGibBelegteTermine, sqlAbfrage = {sqlAbfrage}");
                GibBelegteTermineInternal(tmpData, parameters, sqlAbfrage);

            }
            catch (Exception ex)
            {
                tmpData = CreateErrorResult(ex);
            }
            // This runs after the catch, so the count is written for the error list as well as for
            // success.
            tmpData[1] = (tmpData.Count - 2).ToString(); //Anzahl der Ergebniszeilen eintragen
            data = tmpData.ToArray();
            return tmpData.Count;
        }

        /// <summary>
        /// Appends the rows of the given query to tmpData after switching the admin tool to the
        /// master database. MergeDuplicatePatients also hands this method as a callback to
        /// DoppeltePatienten.Zusammenführen.
        /// </summary>
        private void GibBelegteTermineInternal(List<string> tmpData, object[] parameters, SqlAbfrage sqlAbfrage)
        {
            mclAdminTool.SwitchTerminvergabe(ref mMyMasterDatabase);
            tmpData.AddRange(mDates.GetXML(sqlAbfrage, parameters));
            Verboser.WriteLineInfo($"DoGibBelegteTermine, nach GetXML");

        }

        private int DoUpdateTerminInfo(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            string sTermin = e.State.ToDo[2].ToString();
            string sNewKz = e.State.ToDo[3].ToString();
            List<string> tmpData = new List<string>(new string[] { "OK", "" });

            try
            {
                DoUpdateTerminInfoInternal(sTermin, sNewKz, ref tmpData);
            }
            catch (Exception ex)
            {
                tmpData = CreateErrorResult(ex);
            }
            tmpData[1] = (tmpData.Count - 2).ToString(); //Anzahl der Ergebniszeilen eintragen
            data = tmpData.ToArray();
            return tmpData.Count;
        }

        private int DoUpdatePatTermin(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            List<string> tmpData = new List<string>();
            try
            {
                string sTermin = e.State.ToDo[2].ToString();
                string sNewKz = e.State.ToDo[3].ToString();

                if (UpdateBelegtenTermin(sTermin, sNewKz) == false)
                {
                    tmpData = CreateErrorResult("Termin für Update nicht gefunden");
                }
                else
                {
                    tmpData.Add("OK");
                    tmpData.Add("");
                }
            }
            catch (Exception ex)
            {
                tmpData = CreateErrorResult(ex);
            }
            tmpData[1] = (tmpData.Count - 2).ToString(); //Anzahl der Ergebniszeilen eintragen
            data = tmpData.ToArray();
            return tmpData.Count;
        }

        /// <summary>
        /// Ignores its arguments and always returns "OK" with a row count of 0.
        /// </summary>
        private int DoPatientMethodeVonBis_Neu(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            List<string> tmpData = new List<string>(new string[] { "OK", "" });

            tmpData[1] = (tmpData.Count - 2).ToString(); //Anzahl der Ergebniszeilen eintragen
            data = tmpData.ToArray();
            return tmpData.Count;
        }

        /// <summary>
        /// Fills the shared mcolBelegteTermine field with the PatientMethodeVonBis query and
        /// returns only the number of matching entries, as one row. The field is replaced on every
        /// call and keeps the last result afterwards.
        /// </summary>
        private int DoPatientMethodeVonBis(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            List<string> tmpData = new List<string>();

            try
            {
                tmpData.Add("OK");
                tmpData.Add("");

                var sqlAbfrage = dalvoTo.SqlAbfrage.PatientMethodeVonBis;

                mcolBelegteTermine = new dalvoTo.colBelegteTermine();

                var pars = new object[e.State.ToDo.Count - 3];
                for (var i = 2; i < e.State.ToDo.Count - 1; i++)
                {
                    pars[i - 2] = e.State.ToDo[i];

                }
                object oPars = pars;
                mcolBelegteTermine.ColFuelle(ref sqlAbfrage, ref oPars);

                // This single row makes the second entry "1", and the third entry carries the
                // match count, as in "OK", "1", "5".
                tmpData.Add(mcolBelegteTermine.Count.ToString());

            }
            catch (Exception ex)
            {
                tmpData = CreateErrorResult(ex);
            }
            tmpData[1] = (tmpData.Count - 2).ToString(); //Anzahl der Ergebniszeilen eintragen
            data = tmpData.ToArray();
            return tmpData.Count;
        }

        private int DoGibGeraeteZurMethode(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            List<string> tmpData = new List<string>();

            try
            {
                int methodenId = int.Parse((string)e.State.ToDo[2]);

                var cMethodenGeraet = new colMethodenGeraet();

                int sofortErhWert = 0;
                cMethodenGeraet = mMyMasterDatabase.GibJoinMethodenGeraete(ref methodenId, ref sofortErhWert);


                tmpData.Add("OK");
                tmpData.Add("");
                // Each link gives two rows: the link object as XML, then its Geraet as XML. So 3
                // links give 6 rows and a count of "6". The collection is indexed from 1, hence i
                // + 1.
                for (int i = 0; i < cMethodenGeraet.Count; i++)
                {
                    object index = i + 1;
                    var methGer = cMethodenGeraet.get_Item(ref index);
                    var opt = true;
                    object temp = methGer;
                    tmpData.Add(mMyMasterDatabase.WandleObjectInXMLString(ref temp, ref opt));
                    object val = methGer.Geraet;
                    tmpData.Add(mMyMasterDatabase.WandleObjectInXMLString(ref val, ref opt));
                }

            }
            catch (Exception ex)
            {
                tmpData = CreateErrorResult(ex);
            }
            tmpData[1] = (tmpData.Count - 2).ToString(); //Anzahl der Ergebniszeilen eintragen
            data = tmpData.ToArray();
            return tmpData.Count;
        }

        private int DoSpeichereOrUpdatePatient(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            List<string> tmpData = new List<string>();

            ADODB.Connection adodbConnection = null;
            ADODB.Recordset alteTermine = null;

            try
            {
                adodbConnection = new ADODB.Connection();
                adodbConnection.Open(mProviderString.ADODBConnectionString, "", "", -1);

                string xmlPatient = e.State.ToDo[2].ToString();

                // If SpeichereXmlPatient leaves a recordset in alteTermine, the finally block
                // closes it, together with the connection, whether or not saving succeeded.
                string lfdNr = SpeichereXmlPatient(adodbConnection, ref alteTermine, ref xmlPatient);

                tmpData.Add("OK");
                tmpData.Add("");
                tmpData.Add(lfdNr);
            }
            catch (Exception ex)
            {
                tmpData = CreateErrorResult(ex);
            }
            finally
            {
                if (alteTermine != null)
                    alteTermine.Close();
                alteTermine = null;

                if (adodbConnection != null)
                {
                    // Close is only called on a connection that is not already in the closed
                    // state.
                    if (adodbConnection.State != (int)ADODB.ObjectStateEnum.adStateClosed)
                        adodbConnection.Close();
                    adodbConnection = null;
                }

            }
            tmpData[1] = (tmpData.Count - 2).ToString(); //Anzahl der Ergebniszeilen eintragen
            data = tmpData.ToArray();
            return tmpData.Count;
        }

        /// <summary>
        /// Stores the place and then the patient taken from one TLTerminWrapper. The place is saved
        /// first through DoNeueroderUpDateOrt, and the pointer it returns becomes the patient's
        /// OrtsPointer.
        /// </summary>
        private void SpeichereOrtUndPatientTLTermin(
                                                SqlConnection conn,
                                                ADODB.Connection adodbConnection,
                                                ref ADODB.Recordset alteTermine,
                                                de.syriRia.Settings.Terminland.TLTerminWrapper termin )
        {
            dalvoTo.clOrt ort = new dalvoTo.clOrt();
            ort.Postleitzahl = termin.PatientPLZ;
            ort.OrtName = termin.PatientOrt;

            object oOrt = ort;
            bool opt = false;
            string xmlOrt = mMyMasterDatabase.WandleObjectInXMLString(ref oOrt, ref opt);

            var ortZeiger = DoNeueroderUpDateOrt(xmlOrt);

            { // Patient
                int extId = 0;
                Terminland.PatIdentificationResult identRes;
                int patId = Terminland.DBHelper.GetPatientID(conn, termin, ref extId, out identRes);

                // The patient is saved when an id above 0 is found, or when the id is 0 and
                // identRes is DoesntExist. Any other outcome, such as id 0 with a different
                // identification result, saves no patient, although the place has already been
                // stored.
                if (patId > 0 || (patId == 0 && identRes == Terminland.PatIdentificationResult.DoesntExist))
                {
                    dalvoTo.clPatient patient = new dalvoTo.clPatient();

                    patient.PatId = patId;
                    patient.IdExtern = extId;
                    patient.PatName = termin.PatientName;
                    patient.Vorname = termin.PatientVorname;
                    // Birth date, sex and the private flag are converted from the wrapper's text
                    // fields by DB_BEN_Utility and TerMedHelper.
                    patient.GeburtsdatumZahl = DB_BEN_Utility.GetDBDate(termin.PatientGebDatString);
                    patient.Geschlecht = TerMedHelper.GetMOGeschlechtFromTitle(termin.PatientTitle);
                    patient.Privat = TerMedHelper.GetMOPrivatFromVersicherung(termin.PatientVersicherung);
                    patient.Strasse = termin.PatientAddress;
                    patient.OrtsPointer = ortZeiger;
                    patient.Telefon = termin.PatientTelefon;
                    patient.email = termin.PatientEmail;
                    patient.Handy = termin.PatientMobile;

                    // Wenn Patient neu ist!
                    bool oN = termin.PatientNeu;
                    // set_NeuerPatient takes its value by reference, so the flag is first copied
                    // into a local.
                    patient.set_NeuerPatient(ref oN);

                    object oPatient = patient;
                    // opt stays false here, as for the place XML above, while the read handlers in
                    // this file serialize with opt set to true.
                    string myPatXML = mMyMasterDatabase.WandleObjectInXMLString(ref oPatient, ref opt);

                    // Änderung bzw Neuanlage des Patienten
                    SpeichereXmlPatient(adodbConnection, ref alteTermine, ref myPatXML);
                }

            }
        }


        private int DoSpeichereOrUpdateMethodePraxis(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            List<string> tmpData = new List<string>();

            try
            {
                string xmlMethodenPraxis = "";
                string sState = "";

                int methodenPraxisId = 0;
                bool mLadeErfolg = false;

                mclMethodePraxis = new clMethodenPraxis();

                int anzahl = System.Convert.ToInt32(e.State.ToDo[2]);

                mLadeErfolg = true;
                for (int anz = 0; anz < anzahl; anz++)
                {
                    xmlMethodenPraxis = e.State.ToDo[3 + anz].ToString();
                    mLadeStammdaten.LadeXmlStringInMethodePraxis(xmlMethodenPraxis, out sState);

                    if (sState != "")
                    {
                        mLadeErfolg = false;
                        break;
                    }
                }

                if (mLadeErfolg)
                {
                    // A non-empty state returned by saving is reported as an error result.
                    mLadeStammdaten.SpeichereMethodenPraxis(0, out sState);

                    if (sState != "")
                    {
                        tmpData = CreateErrorResult(sState);
                    }
                    else
                    {
                        tmpData.Add("OK");
                        tmpData.Add("");
                        mLadeErfolg = true;
                        tmpData.Add("gespeichert");
                    }
                }
                else
                {
                    // A failed load gives a "FEHLER" result built here, rather than through
                    // CreateErrorResult, with its message as the one row.
                    tmpData.Add("FEHLER");
                    tmpData.Add("");
                    tmpData.Add("MethodePraxisId " + methodenPraxisId.ToString() + " nicht gefunden???");
                }

            }
            catch (Exception ex)
            {
                tmpData = CreateErrorResult(ex);
            }
            finally
            {
                // The shared mclMethodePraxis field is created at the start of the method and
                // cleared here on every path.
                mclMethodePraxis = null;
            }
            tmpData[1] = (tmpData.Count - 2).ToString(); //Anzahl der Ergebniszeilen eintragen
            data = tmpData.ToArray();
            return tmpData.Count;
        }

        private int DoGibMakroJoinsZuPlanMethode(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            List<string> tmpData = new List<string>();

            try
            {
                int methodenId = int.Parse((string)e.State.ToDo[2]);
                int mgefecht = int.Parse((string)e.State.ToDo[3]);
                bool fktTypen = bool.Parse((string)e.State.ToDo[4]);
                bool mobligat = bool.Parse((string)e.State.ToDo[5]);

                // Both arrays start with one element and are passed by reference, so
                // GibMakrojoinsZuMethode can replace them; jointmAnzahl comes back as the number
                // of entries used.
                Array jointMakros = Array.CreateInstance(typeof(int), new int[1]);
                short jointmAnzahl = 0;

                Array makroVerkn = Array.CreateInstance(typeof(int), new int[1]);
                mMyMasterDatabase.GibMakrojoinsZuMethode(ref methodenId, ref jointMakros, ref jointmAnzahl, ref makroVerkn, ref fktTypen, ref mgefecht, ref mobligat);

                tmpData.Add("OK");
                tmpData.Add("1");

                string retStr = string.Format("{0}/", jointmAnzahl.ToString());
                // Entries are read from index 1 to jointmAnzahl, so index 0 is skipped. Example:
                // jointmAnzahl 2 gives "2/" plus the macro and link values at indexes 1 and 2, as
                // "2/11/3/12/4/".
                for (int i = 0; i < jointmAnzahl; i++)
                {
                    retStr += string.Format("{0}/{1}/", jointMakros.GetValue(i + 1), makroVerkn.GetValue(i + 1));
                }
                tmpData.Add(retStr);
            }
            catch (Exception ex)
            {
                tmpData = CreateErrorResult(ex);
            }

            mData = tmpData.ToArray();
            return tmpData.Count;
        }

        private int DoUpdateBelMasterMitPatInfo(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            List<string> tmpData = new List<string>();

            try
            {
                int id = int.Parse((string)e.State.ToDo[2]);
                mMyMasterDatabase.UpdateBelMastermitPatInfo(ref id);

                tmpData.Add("OK");
                tmpData.Add("");
            }
            catch (Exception ex)
            {
                tmpData = CreateErrorResult(ex);
            }
            tmpData[1] = (tmpData.Count - 2).ToString(); //Anzahl der Ergebniszeilen eintragen

            mData = tmpData.ToArray();
            return tmpData.Count;
        }

        private int DoGibPatient(StateChangedArgs e, out string[] mData)
        {
            bool opt = false;
            string[] tmpData = new string[2];

            mData = new string[0];
            // A command text that matches no case leaves the name-equality search as the mode.
            TerminWatcher.PatientSuche terminWatcherPatientSuche = PatientSuche.PatNamegleich;
            SqlAbfrage mLadeSQL = SqlAbfrage.keine;
            switch (e.State.ToDo[1].ToString().ToUpper().Trim())
            {
                case "PATNAMEGLEICH":
                    terminWatcherPatientSuche = PatientSuche.PatNamegleich;
                    break;
                case "PATNAMEGLEICHGEBDATGLEICH":
                    terminWatcherPatientSuche = PatientSuche.PatnameGleichGebDatgleich;
                    break;
                case "LADEPATIENTENCOL":
                    mLadeSQL = (SqlAbfrage)Enum.Parse(typeof(SqlAbfrage), (string)e.State.ToDo[2]);
                    switch (mLadeSQL)
                    {
                        case SqlAbfrage.ID_istgleich:
                            terminWatcherPatientSuche = PatientSuche.ColPatid;
                            break;
                        case SqlAbfrage.ExterneId:
                            terminWatcherPatientSuche = PatientSuche.ExterneId;
                            break;
                        case SqlAbfrage.PatientNameVorNameLike:
                            terminWatcherPatientSuche = PatientSuche.Like;
                            break;
                    }
                    break;
            }


            ColDBObjectStammNew<clPatientWrapper> mcolPatienten = null;
            int mAnzahl = 0;
            try
            {
                mclPatient = new dalvoTo.clPatient();

                switch (terminWatcherPatientSuche)
                {
                    case PatientSuche.ColPatid:
                        int iPatId = Convert.ToInt32(e.State.ToDo[3]);
                        PatientOrtGetter ptog = new PatientOrtGetter(mProviderString);
                        var xpatient = ptog.LoadDBObject(SearchDBTable.Patienten, iPatId);
                        mcolPatienten = new ColDBObjectStammNew<clPatientWrapper>();
                        var puwr = clPatientWrapper.FromXml(xpatient);
                        mcolPatienten.Add(puwr.PatId.ToString(), puwr);

                        mAnzahl = 1;
                        break;

                    case PatientSuche.PatnameGleichGebDatgleich:
                        string sqlStrg1 = Convert.ToString(e.State.ToDo[2]).Trim();
                        string sqlStrg2 = Convert.ToString(e.State.ToDo[3]).Trim();
                        long gebDatZahl;
                        // A birth-date number that fails to parse stays 0 and is queried as 0.
                        long.TryParse(sqlStrg2, out gebDatZahl);
                        // Names go into SQL literals with each single quote doubled. This branch
                        // and the name branches select only rows whose IdExtern is at least 0.
                        string sqlGebDat = "select * from Patienten where IdExtern>=0 and patName = '" + sqlStrg1.Replace("'", "''") + "' and GeburtsdatumZahl =" + gebDatZahl.ToString();
                        sqlGebDat += " order by patname,vorname;";
                        mAnzahl = GibColPatienten(sqlGebDat, out mcolPatienten);
                        break;

                    case PatientSuche.PatNamegleich:
                        string SqlStrg = Convert.ToString(e.State.ToDo[2]).Trim();
                        string sqlPatName = "select * from Patienten where IdExtern>=0 and patName = '" + SqlStrg.Replace("'", "''") + "'";
                        sqlPatName += " order by patname,vorname;";
                        mAnzahl = GibColPatienten(sqlPatName, out mcolPatienten);
                        break;

                    case PatientSuche.Like:
                        string sqlnam = Convert.ToString(e.State.ToDo[2]).Trim();
                        string sqlvorname = "";
                        string sql;
                        // Aufteilung Name, Vorname
                        mAnzahl = sqlnam.IndexOf(",");
                        if (mAnzahl == -1)
                        {
                            sqlvorname = sqlnam;
                            sqlnam = "";
                        }
                        else
                        {
                            sqlvorname = sqlnam.Substring(0, mAnzahl);
                            sqlnam = sqlnam.Substring(mAnzahl + 1);
                        }

                        switch (mLadeSQL)
                        {
                            case SqlAbfrage.PatientNameVorNameLike:
                                sqlvorname = e.State.ToDo[5].ToString().Trim();
                                sqlnam = e.State.ToDo[6].ToString().Trim();
                                break;
                            default:
                                break;
                        }

                        sql = "select * from Patienten where IdExtern>=0 and (patName like '" + sqlvorname.Replace("'", "''") + //NameString
                            "%' or patname like '" + ErsetzeUmlaut(sqlvorname).Replace("'", "''") + "%')";
                        if (sqlnam != "")
                            sql += " and (Vorname like '" + sqlnam.Replace("'", "''") + "%' or vorname like '" + ErsetzeUmlaut(sqlnam).Replace("'", "''") + "%')";

                        sql += " order by patname,vorname;";

                        mAnzahl = GibColPatienten(sql, out mcolPatienten);
                        break;
                    case PatientSuche.PatNameVorname:
                        string sqlVorname = e.State.ToDo[5].ToString().Trim();
                        string sqlNam = e.State.ToDo[6].ToString().Trim();
                        string sqlPatNe = "select * from Patienten where IdExtern>=0 and  patName = '" + sqlVorname.Replace("'", "''") + //NameString
                            "' and vorname = '" + sqlNam.Replace("'", "''") + "'";
                        mAnzahl = GibColPatienten(sqlPatNe, out mcolPatienten);
                        break;

                    case PatientSuche.ExterneId:
                        int myExtIdSuffix = Convert.ToInt32(e.State.ToDo[4]);  // Eine iExtId
                        string sqlPatNe2 = "select * from Patienten where IdExtern = " + myExtIdSuffix.ToString();
                        mAnzahl = GibColPatienten(sqlPatNe2, out mcolPatienten);
                        break;
                    default:
                        mAnzahl = -1;
                        break;
                }

                // An unsupported mode (-1) and an empty result both become an error result.
                // mAnzahl is set to 1, so the copy below takes three entries from it.
                if (mAnzahl == -1)
                {
                    tmpData = CreateErrorResult("Der übergebene Schalter wird nicht unterstützt.").ToArray();
                    mAnzahl = 1;
                }
                else if (mAnzahl == 0)
                {
                    tmpData = CreateErrorResult("Gefunden: 0 Patienten.").ToArray();
                    mAnzahl = 1;
                }
                else
                {
                    tmpData = new string[mAnzahl + 2];

                    tmpData[0] = "OK";
                    tmpData[1] = mAnzahl.ToString();

                    // Rows start at index 2. i counts patients from 1, so patient i goes to index
                    // i + 1.
                    int i = 1;
                    foreach (KeyValuePair<string, clPatientWrapper> entry in mcolPatienten)
                    {
                        object temp = entry.Value.ToClPatient();
                        opt = true; //optimieren
                        tmpData[i + 1] = mMyMasterDatabase.WandleObjectInXMLString(ref temp, ref opt);
                        i++;
                    }
                }

            }

            catch (Exception ex)
            {
                // Errors are logged and reported with the exception message only.
                Verboser.WriteLineError(ex);
                tmpData = CreateErrorResult(ex.Message).ToArray();
                mAnzahl = 1;
            }
            finally
            {
                mclPatient = null;
                mcolPatienten = null;
            }

            // mData is rebuilt with mAnzahl + 2 entries, which is also the return value. Example:
            // 3 patients give 5 entries, "OK", "3" and three XML rows.
            mData = new string[mAnzahl + 2];
            mData[0] = tmpData[0];
            mData[1] = tmpData[1];
            for (int i = 1; i <= mAnzahl; i++)
            {
                mData[i + 1] = tmpData[i + 1];
            }

            return mAnzahl + 2;
        }

        private int DoPatientZusammenfuehren(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            List<string> tmpData = new List<string>();
            try
            {
                tmpData.Add("OK");
                tmpData.Add("");


                int iSourcePatId = Convert.ToInt32(e.State.ToDo[2].ToString());
                int iDestPatId = Convert.ToInt32(e.State.ToDo[3].ToString());
                int iSourceMvzNr = Convert.ToInt32(e.State.ToDo[4].ToString());
                int iDestMvzNr = Convert.ToInt32(e.State.ToDo[5].ToString());

                // Prüfung: Es wird nur ein Datensatz bereitgestellt: SourcePatId = 0
                if (iSourcePatId > 0 && iDestPatId > 0)
                {
                    // KorrigiereTermineNew writes into data, but data is reassigned from tmpData
                    // at the end. The caller therefore receives "OK" with a count of 0, or the
                    // error result.
                    KorrigiereTermineNew(iSourcePatId, iDestPatId, iSourceMvzNr, iDestMvzNr, true, true, out data);
                }
            }
            catch (Exception ex)
            {
                tmpData = CreateErrorResult(ex);
            }
            tmpData[1] = (tmpData.Count - 2).ToString(); //Anzahl der Ergebniszeilen eintragen
            data = tmpData.ToArray();
            return tmpData.Count;
        }



        private int DoPatientAbgleichMaster(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            List<string> tmpData = new List<string>();

            try
            {
                tmpData.Add("OK");
                tmpData.Add("");

                int destPid = 0;
                int iSourcePatId = 0;
                bool delete = false;

                int iSourceMvzNr = 0;
                int iDestMvzNr = 0;

                mclPatient = new dalvoTo.clPatient();
                mclPatient2 = new dalvoTo.clPatient();
                mclPatientPraxis = new syvaVikKernelV310S.clPatientPraxis();
                mclPatientPraxis2 = new syvaVikKernelV310S.clPatientPraxis();
                mcolPatientenPraxis = new colPatientPraxis();
                mcolPatientPraxis2 = new colPatientPraxis();


                object oMclPatientenQuelle = mclPatient;
                object oMclPatientenZiel = mclPatient2;
                object oMclPatientPraxis = mclPatientPraxis;
                object oMclPatientPraxis2 = mclPatientPraxis2;

                string sourceMvzNr = e.State.ToDo[2].ToString();
                string destMvzNr = e.State.ToDo[3].ToString();
                string sourcePatData = e.State.ToDo[4].ToString();
                string destPatData = e.State.ToDo[5].ToString();


                mMyMasterDatabase.WandleXMLStringInObject(ref sourceMvzNr, ref oMclPatientPraxis);
                mMyMasterDatabase.WandleXMLStringInObject(ref destMvzNr, ref oMclPatientenQuelle);
                mMyMasterDatabase.WandleXMLStringInObject(ref sourcePatData, ref oMclPatientPraxis2);
                mMyMasterDatabase.WandleXMLStringInObject(ref destPatData, ref oMclPatientenZiel);


                mclPatient = (dalvoTo.clPatient)oMclPatientenQuelle;
                mclPatient2 = (dalvoTo.clPatient)oMclPatientenZiel;
                mclPatientPraxis = (syvaVikKernelV310S.clPatientPraxis)oMclPatientPraxis;
                mclPatientPraxis2 = (syvaVikKernelV310S.clPatientPraxis)oMclPatientPraxis2;

                delete = false;
                // The comparison is exact and case-sensitive. Only this command text sets the flag
                // passed as the fifth argument.
                if (e.State.ToDo[1].ToString() == "PATIENTABGLEICHMASTEROHNELOESCHEN")
                {
                    delete = true;
                }

                if ((mclPatient.PatId > 0) && (mclPatient2.PatId > 0))
                {
                    iSourcePatId = mclPatient.PatId;
                    destPid = mclPatient2.PatId;
                    iSourceMvzNr = mclPatientPraxis.get_MvzLfdNummer();
                    iDestMvzNr = mclPatientPraxis2.get_MvzLfdNummer();

                    // As in DoPatientZusammenfuehren, data is overwritten below from tmpData.
                    KorrigiereTermineNew(iSourcePatId, destPid, iSourceMvzNr, iDestMvzNr, delete, false, out data);


                }
            }
            catch (Exception ex)
            {
                tmpData = CreateErrorResult(ex);
            }
            tmpData[1] = (tmpData.Count - 2).ToString(); //Anzahl der Ergebniszeilen eintragen
            data = tmpData.ToArray();
            return tmpData.Count;
        }

        /// <summary>
        /// Reports, as one row, whether the file Ignore_PatExtID_Suffix.yes exists in the folder
        /// from Common.Utility.GetFolderPath. Only the file's presence counts, not its content.
        /// </summary>
        private int DoGetServiceSideGDTSettings(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            List<string> tmpData = new List<string>();

            try
            {
                tmpData.Add("OK");
                tmpData.Add("");

                bool bIgnorePatExtIDSuffix = File.Exists(Path.Combine(Common.Utility.GetFolderPath(), "Ignore_PatExtID_Suffix.yes"));
                tmpData.Add(GetBoolString(bIgnorePatExtIDSuffix));
            }
            catch (Exception ex)
            {
                tmpData = CreateErrorResult(ex);
            }

            tmpData[1] = (tmpData.Count - 2).ToString(); //Anzahl der Ergebniszeilen eintragen
            data = tmpData.ToArray();
            return tmpData.Count;
        }

        /// <summary>
        /// Clears the database connections held by mclDbOpen. Errors are logged and not passed on,
        /// so Stop goes on to the file watcher.
        /// </summary>
        public void StoppDatabase()
        {
            try
            {
                bool b = true;
                if (null != mclDbOpen)
                {
                    bool clearAll = false;
                    // The first argument is true and clearAll is false; both are locals because
                    // the call takes them by reference.
                    mclDbOpen.ClearConnection(ref b, ref clearAll);
                    mclDbOpen.ClearConnTermin();
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
        }

        /// <summary>
        /// Passes the duplicate-patient merge to DoppeltePatienten.Zusammenführen, with the
        /// non-ADODB connection string, the master database and four methods of this class as
        /// callbacks. It reads nothing from e and returns "OK" with a count of 0 unless an
        /// exception occurs.
        /// </summary>
        private int MergeDuplicatePatients(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            List<string> tmpData = new List<string>();

            try
            {
                tmpData.Add("OK");
                tmpData.Add("");
                DoppeltePatienten.Zusammenführen(
                        mProviderString.NonADODBConnectionString,
                        mMyMasterDatabase,
                        GibBelegteTermineInternal,
                        GetBelegteTermineFromXmlDates,
                        LadePatient,
                        UpdateBelegtenTermin);
            }
            catch (Exception ex)
            {
                tmpData = CreateErrorResult(ex);
            }
            tmpData[1] = (tmpData.Count - 2).ToString(); //Anzahl der Ergebniszeilen eintragen
            data = tmpData.ToArray();
            return tmpData.Count;
        }

        /// <summary>
        /// Throws on every call.
        /// </summary>
        private void If(object p)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #region IDisposable Members

        /// <summary>
        /// Stop runs first; then the MVZ wrapper's two handlers are removed before Disconnect.
        /// Removing them with new delegate instances works because delegates with the same target
        /// and method compare equal.
        /// </summary>
        public void Dispose()
        {
            Stop();
            if (mMVZCommunicationWrapper != null)
            {
                this.mMVZCommunicationWrapper.Disconnected -= new CommunicationWrapper.OnDisconnectedHandler(mCommunicationWrapper_Disconnected);
                this.mMVZCommunicationWrapper.ServerRequest -= new CommunicationWrapper.OnServerRequestHandler(mCommunicationWrapper_ServerRequest);
                this.mMVZCommunicationWrapper.Disconnect();
            }
        }

        #endregion

        #region TerViewer
        /// <summary>
        /// After StoppDatabase, the Created handler is removed before the watcher is disposed.
        /// mFileWatcher is then null, so a second call skips that part.
        /// </summary>
        public void Stop()
        {
            StoppDatabase();

            if (mFileWatcher != null)
            {
                this.mFileWatcher.Created -= new FileSystemEventHandler(mFileWatcher_Created);
                mFileWatcher.Dispose();
            }
            mFileWatcher = null;
        }
        #endregion

        #region IServiceProviderWrapperProperties Members

        /// <summary>
        /// Every setter below throws NotSupportedException, so these properties can only be read.
        /// </summary>
        public string RemoteHostName
        {
            get
            {
                return mServerName;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string RemoteServiceName
        {
            get
            {
                return mPraxisName;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string RemoteIpAddress
        {
            get
            {
                return mServerIp;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string RemotePort
        {
            get
            {
                return mPort;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string RemoteUserName
        {
            get
            {
                return "TODO: RemoteUserName";
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string RemoteMvzNummer
        {
            get
            {
                string result = "";
                // Empty when there is no master database or no current praxis.
                if (mMyMasterDatabase != null && mMyMasterDatabase.mAktPraxis != null)
                {
                    result = mMyMasterDatabase.mAktPraxis.MvzLfdNummer.ToString();
                }
                return result;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string RemotePraxisGuid
        {
            get
            {
                // Empty until mSysteminfo41 is set; after that, the value returned by get_Liz1.
                if (mSysteminfo41 == null)
                {
                    return "";
                }
                return mSysteminfo41.get_Liz1();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Both properties can be set from anywhere in the assembly, but only this class can read
        /// them.
        /// </summary>
        internal Form1 AppForm { private get; set; }
        internal bool RunsAsApp { private get; set; }

        /// <summary>
        /// These two overloads default functionName to an empty string and suppressOnForm to false.
        /// </summary>
        private void DoCallFunction(StateChangedArgs e, ServiceProviderCore.Connection conn, int port, int connNr, DoCallFunctionDelegate function)
        {
            DoCallFunction(e, conn, port, connNr, function, "");
        }
        private void DoCallFunction(StateChangedArgs e, ServiceProviderCore.Connection conn, int port, int connNr, DoCallFunctionDelegate function, string functionName)
        {
            DoCallFunction(e, conn, port, connNr, function, functionName, false);
        }
        /// <summary>
        /// Runs one handler and sends its result array back. The message port and the handler's
        /// method name are logged, then the handler fills result. SendBundledResult sends it with
        /// the request state, port and connection number, and the handler's return value is logged
        /// with GetTimerDifferenz. For the handlers in this file with this signature, that return
        /// value equals the array length.
        /// </summary>
        private void DoCallFunction(StateChangedArgs e, ServiceProviderCore.Connection conn, int port, int connNr, DoCallFunctionDelegate function, string functionName, bool suppressOnForm)
        {
            string[] result;
            string time1 = GetTimerDifferenz();
            WriteLogEntry(string.Format("MessagePort {0}, {1}", conn.m_MessagePort.ToString(), function.Method.Name));

            int resc = function(e, conn, connNr, out result);

            SendBundledResult(conn, e.State, port, connNr, result);


            string time2 = GetTimerDifferenz();
            WriteLogEntry($"  Count {resc.ToString()} ({time2})");
        }

        /// <summary>
        /// Forwards to the two-argument overload with false.
        /// </summary>
        private void WriteLogEntry(string s)
        {
            WriteLogEntry(s, false);
        }

        #endregion IServiceProviderWrapperProperties Members
    }
}
