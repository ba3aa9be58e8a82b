/*
 * Answers login-related requests from connected clients and manages a database record that acts as
 * an update switch. Each request handler builds a string list whose first entry is a status and
 * whose second is filled in last with the number of values after those two; the handler returns
 * that list through data and returns its length. The handlers share mNoLoginReason and
 * mAdministratorLogin: SetzeSingleAdministrator sets them, LoginMoeglich reports them, and
 * GibLoginFrei and ResetSingleAdministrator reset them. GibAktiveBenutzer, ClearUpdate and
 * TesteUpdateEintrag each open and close their own ADODB connection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using de.syriRia.Settings;
using de.syriRia.Net;
using de.syriRia.TerminService.SelfHost;
using de.syriRia.Settings.Interfaces;
using de.syriRia.Diagnostics;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner
{
    public partial class TerminWatcher : IDisposable,  IServiceProviderWrapperProperties, ITerminService
    {

        /// <summary>
        /// Replies with "OK", the count, the sysinfoTyp 4 row's maxConErlaubt, then one line per
        /// connected row with sysinfoTyp 1 and empty Liz2, ordered by Username.
        /// </summary>
        int GibAktiveBenutzer(StateChangedArgs e, Connection conn, int connNr ,out string[] data)
        {
            ADODB.Connection  connection = null;
            ADODB.Recordset  cmd = null;
            cmd = new ADODB.Recordset();

            List<string> retdata = new List<string>();

            try
            {
                int anz = 0;
                string zwst = "";
                retdata.Add("OK");
                retdata.Add(""); // Anzahl der Rückgabewerte
                string  strRechner;
                string  strSQL;

                
                connection = new ADODB.Connection();
                connection.Open(mProviderString.ADODBConnectionString,"", "", -1);

                strSQL = "Select * from Systeminfo WHERE sysinfoTyp=4 ;";
                cmd.Open(strSQL, connection, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockOptimistic, -1);
                // The cast needs the field to hold a boxed int; any other type throws, and the
                // catch then turns the whole reply into an error result.
                int maxAnzUsers = (int)cmd.Fields["maxConErlaubt"].Value ;
                retdata.Add(maxAnzUsers.ToString());
                cmd.Close();

                strSQL = "Select * from Systeminfo WHERE (sysinfoTyp=1 and Liz2='') and connected='True'  ORDER BY Username;";
                cmd.Open(strSQL, connection, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockOptimistic, -1);

                if (!cmd.BOF && !cmd.EOF)
                {
                    cmd.MoveFirst();
                    while (!cmd.EOF)
                    {
                        zwst = cmd.Fields["Liz3"].Value.ToString();
                        strRechner = cmd.Fields["Rechnername"].Value.ToString();
                        // The machine is shown once when Liz3 matches Rechnername, ignoring case
                        // and outer spaces, e.g. Liz3 "pc1 " and Rechnername "PC1" give "PC1";
                        // otherwise it gives "PC1(pc1x)".
                        if (zwst.ToUpper().Trim() == strRechner.ToUpper().Trim())
                        {
                            zwst = strRechner;
                        }
                        else
                        {
                            zwst = strRechner + "(" + zwst + ")";
                        }

                        // Builds lines such as "Username an: PC1 seit: <Datum> <Uhrzeit> (+)",
                        // with date and time formatted by myLib.DB_BEN_Format.
                        zwst = cmd.Fields["Username"].Value.ToString() + " an: " + zwst;
                        zwst = zwst + " seit: " + myLib.DB_BEN_Format(cmd.Fields["Datum"].Value, garviLin.dbDatenArt.mdldatum);
                        zwst = zwst + " " + myLib.DB_BEN_Format(cmd.Fields["Uhrzeit"].Value, garviLin.dbDatenArt.mdlUhrzeit);
                        string zeichen = " (-)";
                        // Marks the user "(+)" when any current connection's m_MessagePort, as
                        // text, equals the row's AnzWochenVoraus value, and "(-)" otherwise.
                        for (int c = 0; c < mConnections.Count; c++)
                        {
                            if ((mConnections[c].m_MessagePort.ToString() == cmd.Fields["AnzWochenVoraus"].Value.ToString()))
                            {
                                zeichen = " (+)";
                                break;
                            }
                        }
                        zwst = zwst + zeichen;
                        retdata.Add(zwst);
                        
                        // anz is counted here, but the reply count at the end is taken from the
                        // list size instead.
                        anz = anz + 1;
                        cmd.MoveNext();
                    }
                }

            }
            catch (Exception ex)
            {
                // The error result replaces the list, so user lines read before the failure are
                // dropped.
                retdata = CreateErrorResult(ex);
            }
            finally
            {
                // cmd is created before the try block, so it is never null here; State 0 means the
                // recordset is closed.
                if (cmd.State != 0)
                {
                    cmd.Close();
                }
                if (connection != null)
                {
                    if (connection.State != 0)
                    {
                        connection .Close();
                    }
                    connection = null;
                }
             }
            // The count covers everything after the status and count slots, including the maximum,
            // e.g. the maximum plus three users gives 6 entries and a count of "4".
            retdata[1] = (retdata.Count - 2).ToString();
            data = retdata.ToArray();
            return retdata.Count;
        }

        int GibLoginFrei(StateChangedArgs e, Connection conn, int connNr, out string[] data)
        {
            List<string> retdata = new List<string>();
            try {

                SetzeBlockierePraxisLogin(NoLoginReason.None);

                this.mAdministratorLogin.Clear();

                string patid = (string)e.State.ToDo[3];
                string mitid = (string)e.State.ToDo[4];
                string behid = (string)e.State.ToDo[5];

                CancelMergeDBJobIf(patid, mitid, behid);

                retdata.Add("OK");
                retdata.Add(""); // Anzahl der Rückgabewerte
            } catch (Exception ex) {
                retdata = CreateErrorResult(ex);
            }

            retdata[1] = (retdata.Count - 2).ToString();
            data = retdata.ToArray();
            return retdata.Count;
        }

        int LoginMoeglich(StateChangedArgs e, Connection conn, int connNr, out string[] data)
        {

            List<string> retdata = new List<string>();
            try
            {   
                // No block gives "OK" with count 0; a block gives "NOLOGIN" with five values:
                // reason text, administrator IP, Personenname, loginname and the wizard message.
                if (mNoLoginReason == NoLoginReason.None)
                {
                    retdata.Add("OK");
                    retdata.Add(""); // Anzahl der Rückgabewerte
                }
                else {

                    retdata.Add("NOLOGIN");
                    retdata.Add(""); 
                    retdata.Add( TextNologinGrund(mNoLoginReason) );
                    retdata.Add(mAdministratorLogin.AdministratorIP);
                    retdata.Add(mAdministratorLogin.Personenname);
                    retdata.Add(mAdministratorLogin.loginname);
                    string txt = "Keine Wizard-Übernahme geplant.";
                    string zeit;
                    // The planned time is shown only when a change is pending and its time text is
                    // not empty; otherwise the fixed "no takeover planned" text is sent.
                    if( IsAutoApplyDBChangesPending(out zeit) && !string.IsNullOrEmpty(zeit) ) {
                        txt = string.Format("Wizard-Übernahme geplant: {0}",zeit);
                    }
                    retdata.Add(txt);
                }
              
            }
            catch (Exception ex)
            {
                retdata = CreateErrorResult(ex);
            }
            retdata[1] = (retdata.Count - 2).ToString();
            data = retdata.ToArray();
            return retdata.Count;
        }


        /// <summary>
        /// An empty AdministratorIP means no administrator is set, so the first caller takes the
        /// role and later callers get the current holder's data.
        /// </summary>
        int SetzeSingleAdministrator(StateChangedArgs e, Connection conn, int connNr, out string[] data)
        {
            List<string> retdata = new List<string>();
            try
            {
                if (this.mAdministratorLogin.AdministratorIP == "")
                {
                    mAdministratorLogin.AdministratorIP = conn.mServiceProvider.RemoteEndPoint;
                    mAdministratorLogin.AdministratorIP = mAdministratorLogin.AdministratorIP.Substring(0, mAdministratorLogin.AdministratorIP.IndexOf(":"));
                    mAdministratorLogin.Personenname = e.State.ToDo[2].ToString();
                    mAdministratorLogin.loginname = e.State.ToDo[3].ToString();
                    // Setting the reason directly makes LoginMoeglich answer "NOLOGIN" to everyone
                    // else until it is reset.
                    mNoLoginReason = NoLoginReason.Admin;
                    retdata.Add("OK");
                    retdata.Add(""); // Anzahl der Rückgabewerte

                }
                else
                {
                    // This reply lists IP, loginname, Personenname, which differs from the order
                    // LoginMoeglich uses for the last two.
                    retdata.Add("Anderer Admin");
                    retdata.Add(""); // Anzahl der Rückgabewerte
                    retdata.Add(mAdministratorLogin.AdministratorIP);
                    retdata.Add(mAdministratorLogin.loginname);
                    retdata.Add(mAdministratorLogin.Personenname);

                }
            }
            catch
            {
                // Any exception is answered with "OK" and count 0; fields already assigned before
                // the failure keep their new values.
                retdata.Add("OK");
                retdata.Add(""); // Anzahl der Rückgabewerte
            }
            retdata[1] = (retdata.Count - 2).ToString();
            data = retdata.ToArray();
            return retdata.Count;
        }

        /// <summary>
        /// Resets the same administrator and block state as GibLoginFrei but cancels no merge job.
        /// </summary>
        int ResetSingleAdministrator(StateChangedArgs e, Connection conn, int connNr, out string[] data)
        {
            List<string> retdata = new List<string>();
            try
            {   
                this.mAdministratorLogin.Clear();
                SetzeBlockierePraxisLogin(NoLoginReason.None);
                retdata.Add("OK");
                retdata.Add(""); // Anzahl der Rückgabewerte
            }
            catch (Exception ex)
            {
                retdata = CreateErrorResult(ex);
            }
            retdata[1] = (retdata.Count - 2).ToString();
            data = retdata.ToArray();
            return retdata.Count;
        }

        
        #region merge Log-Seite

        /// <summary>
        /// Deletes the first SysInfoTyp=6 row and returns true, also when no such row exists; any
        /// exception is logged and gives false.
        /// </summary>
        public bool ClearUpdate()
        {
            //Der Datensatz dient als Schalter für eine Datenbankaktualisierung
            ADODB.Recordset cmd = null;
            ADODB.Connection connection = null;
            cmd = new ADODB.Recordset();
            bool retResult = false;

            try
            {


                connection = new ADODB.Connection();
                connection.Open(mProviderString.ADODBConnectionString, "", "", -1);


                cmd.Open("Select * from SystemInfo where SysInfoTyp=6", connection,
                    ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockOptimistic, -1);
                if (!cmd.EOF)
                {
                    // Only the current row is deleted, so if more SysInfoTyp=6 rows exist the
                    // switch stays on for TesteUpdateEintrag.
                    cmd.Delete(ADODB.AffectEnum.adAffectCurrent);
                }
                retResult = true;


            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
            finally
            {
                // A connection that failed to open stays non-null but has State 0, so it is not
                // closed a second time.
                if (cmd != null && cmd.State != 0)
                {
                    cmd.Close();
                }
                if (connection != null && connection.State != 0)
                {
                    connection.Close();
                }

            }
            return retResult;
        }


        /// <summary>
        /// Returns true when at least one SysInfoTyp=6 row exists; a missing row and a failed query
        /// both give false, the failure only showing in the error log.
        /// </summary>
        public bool TesteUpdateEintrag()
        {
            //Der Datensatz dient als Schalter für eine Datenbankaktualisierung
            ADODB.Recordset cmd = null;
            ADODB.Connection connection = null;
            cmd = new ADODB.Recordset();
            bool retResult = false;

            try
            {

                connection = new ADODB.Connection();
                connection.Open(mProviderString.ADODBConnectionString, "", "", -1);

                cmd.Open("Select * from SystemInfo where SysInfoTyp=6", connection,
                    ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockOptimistic, -1);
                if (!cmd.EOF)
                {
                    retResult = true;
                }

                
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
            finally
            {
                if (cmd != null && cmd.State != 0)
                {
                    cmd.Close();
                }
                if (connection != null && connection.State != 0)
                {
                    connection.Close();
                }

            }
            return retResult;
        }

        #endregion merge lo


    }
}
