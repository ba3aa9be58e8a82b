/*
 * Marks sessions in the Systeminfo table as disconnected when no active connection in mConnections
 * has a message port equal to the row's AnzWochenVoraus value, and reports each reset session as
 * text. It reads the connected rows through a forward-only ADODB recordset and writes the change
 * back through that same recordset. The result is a string array whose first two slots hold a
 * status and the entry count.
 */
using de.syriRia.Net;
using de.syriRia.Common;
using garviLin;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceProcess;
using System.Xml.Serialization;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner
{
    // Server Service 
    public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties, de.syriRia.Settings.Interfaces.ITerminService
    {
        /// <summary>
        /// On success, returns the length of data, which is the reset entries plus the two header
        /// slots; for example, three reset sessions give data = {"OK", "3", ...} and a return value
        /// of 5.
        /// </summary>
        private int DBResetInaktiveBenutzer(out string[] data)
        {
            ADODB.Connection myConnection = null;
            var myRS = new ADODB.Recordset();
            List<string> resultdata = new List<string>();

            try
            {
                string strSQL;
                string username;
                int i = 0;
                resultdata.Add("OK"); //index 0 == error code
                resultdata.Add(""); //index 1 ist reserviert für Anzahl der zurückgegebenen Einträge, wird später eingetragen
                string strRechner = "";
                string strRechnerUser = "";


                myConnection = new ADODB.Connection();
                myConnection.Open(mProviderString.ADODBConnectionString, "", "", -1);

                //nach aktuellen Nutzern holen
                strSQL = "Select * from Systeminfo WHERE (sysinfoTyp=1 and Liz2='') and connected='True'  ORDER BY Username;";
                // Optimistic locking lets the loop below write connected back through this
                // recordset without a second query.
                myRS.Open(strSQL, myConnection, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockOptimistic, -1);
                if ((!myRS.BOF) && (!myRS.EOF))
                {
                    myRS.MoveFirst();
                    while (!myRS.EOF)
                    {
						strRechnerUser = myRS.Fields["Liz3"].Value.ToString();
						strRechner = myRS.Fields["Rechnername"].Value.ToString();

						// A machine whose logged-on user equals its name, ignoring case and
						// surrounding spaces, is shown by machine name alone; otherwise it is
						// shown as, for example, PC1(user1).
						if (strRechnerUser.ToUpper().Trim() == strRechner.ToUpper().Trim())
						{
							username = strRechner;
						}
						else
						{
							username = strRechner + "(" + strRechnerUser + ")";
						}


						username = myRS.Fields["Username"].Value.ToString() + " an: " + username + " seit: " + myLib.DB_BEN_Format(myRS.Fields["Datum"].Value, dbDatenArt.mdldatum) + " " + myLib.DB_BEN_Format(myRS.Fields["Uhrzeit"].Value, dbDatenArt.mdlUhrzeit);

                        string status = " (-)";
						// A row counts as live when the m_MessagePort of any current connection
						// matches its AnzWochenVoraus value as text; the search stops at the first
						// match.
						for (int j = 0; j < mConnections.Count; j++)
                        {
                            if (mConnections[j].m_MessagePort.ToString() == myRS.Fields["AnzWochenVoraus"].Value.ToString())
                            {
                                status = " (+)";
                                break;
                            }
                        }

                        // Rows with a match are neither listed nor changed.
                        if (status == " (-)")//es ist kein Server mit diesem Wochenvorraus aktiv
                        {
	                        username += status;
							resultdata.Add(username);
							i++;
                            //jetzt wird er in der Tabelle auf connected=false geändert
                            myRS.Fields["connected"].Value = false;
                            myRS.Update();
                        }


                        myRS.MoveNext();
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception replaces the whole list, discarding the entries collected so far.
                resultdata = CreateErrorResult(ex);
            }
            finally
            {
                // State 0 means closed, so only an opened recordset is closed; it is created
                // before the try, so no null check is needed.
                if (myRS.State != 0)
                    myRS.Close();

                if (myConnection != null)
                {
                    if (myConnection.State != 0)
                        myConnection.Close();
                    myConnection = null;
                }
            }

            //Anzahl der Datensätze in index 1 schreiben
            resultdata[1] = (resultdata.Count - 2).ToString();
            data = resultdata.ToArray();
            return resultdata.Count;
        }
    }
}
