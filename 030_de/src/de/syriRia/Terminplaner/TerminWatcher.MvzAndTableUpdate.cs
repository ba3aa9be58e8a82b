/*
 * Part of TerminWatcher that links the local scheduler to the MVZ server, answers clients and
 * maintains the SQL tables. MVZ traffic goes through mMVZCommunicationWrapper as string-array
 * commands. ConnectToMVZ sets the shared mMVZConnected flag, the disconnect handler clears it, and
 * the query methods send nothing while it is false. Server pushes arrive in
 * mCommunicationWrapper_ServerRequest and are passed on to clients through SendToClient. The
 * database side repairs dangling AusfuehrungPointer values with weekday data cached by
 * GibPraxisAusfuehrung, and copies tables between two ADODB connections through TableUpdate and
 * UpdateSQLDBAddData.
 */
using ADODB;

using de.syriRia.Diagnostics;
using de.syriRia.Net;
using de.syriRia.Settings;
using de.syriRia.Settings.Interfaces;
using de.syriRia.Settings.Viomedi;

using Microsoft.CSharp.RuntimeBinder;

using dalvoTo;

using syriRia;
using de.syriRia.Common;
using syriRia.TerminKernelCSharp;
using de.syriRia.Terminplaner;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using de.syriRia.ServiceProviderCore;


namespace de.syriRia.Terminplaner
{
	public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties, ITerminService
	{

		/// <summary>
		/// Reloads MVZ practices and practice methods into a fresh LadenStammdaten. Returns false
		/// with the exception text in msg if any step throws. On success msg holds the message of
		/// the last load only, because the second call overwrites the first.
		/// </summary>
		private bool LadeStammdatenNeu(out string msg)
		{
			bool ret = true;

			try
			{
				// The new instance replaces mLadeStammdaten before loading starts, so a failed
				// load leaves a partly filled object in the field.
				mLadeStammdaten = new LadenStammdaten();

				mLadeStammdaten.OeffneSqlCon(mProviderString.SQLConnectionString);
				mLadeStammdaten.activeSQLConnString = mProviderString.SQLConnectionString.ToString();
				mLadeStammdaten.LadeMVZPraxen(false, out msg, DoGibMvzConnectionString, de.syriRia.Diagnostics.Verboser.WriteLineError);
				mLadeStammdaten.LadeMethodenPraxis(false, out msg);
			}

			catch (Exception ex)
			{
				msg = ex.ToString();
				ret = false;
			}

			finally
			{
				// Closes the SQL connection on success and on failure. The null check covers a
				// throw from the constructor.
				if (mLadeStammdaten != null)
					mLadeStammdaten.CloseSqlCon();
			}

			return ret;
		}


		/// <summary>
		/// Starts loading days dtAb..dtBis without reloading days that are already present, and
		/// blocks the caller until the load finishes. mErsterGeladenerTag records dtAb as the first
		/// loaded day.
		/// </summary>
		private IAsyncResult DoLadeTageAsynchron(int dtAb, int dtBis, clDates mdates)
		{
			bool ladenWennVorhanden = false;
			IAsyncResult result = mdates.LadeTageAsyncron(dtAb, dtBis, ladenWennVorhanden);
			mErsterGeladenerTag = dtAb;

			// Keeps calling WaitHandler.Wait on the result's wait handle, with 1000 and false as
			// arguments, until it returns true. Only then is the finished result returned.
			do
			{
			}
			while (!WaitHandler.Wait(result.AsyncWaitHandle, 1000, false));

			return result;
		}

		/// <summary>
		/// Sends an action and its data to every connection in mConnections, or only to conn when
		/// one is given. Nothing is sent while no current practice is set. Any exception is logged
		/// and shown, not rethrown.
		/// </summary>
		private void SendToClient(EnmServerToClientAction action, string[] DataToSend, ServiceProviderCore.Connection conn = null)
		{
			try
			{
				List<ServiceProviderCore.Connection> connections = conn == null ? mConnections : new List<ServiceProviderCore.Connection>(new ServiceProviderCore.Connection[] { conn });

				if (mMyMasterDatabase.mAktPraxis != null)
					Utility.SendMessageToClients(connections, action, DataToSend, mSysteminfo41.get_Liz1(), mMyMasterDatabase.mAktPraxis.MvzLfdNummer);
			}

			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
				WatcherInfoOut(ex.Message);
			}
		}

		private int SaveViomediAccount(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
		{
			List<string> result = new List<string>();

			try
			{
				result.Add("OK");
				// Placeholder for the payload count. It is filled in after the try block, once the
				// final list is known.
				result.Add("");

				string base64EMail = e.State.ToDo[2].ToString();
				string base64Password = e.State.ToDo[3].ToString();

				string email = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(base64EMail));
				string password = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(base64Password));
				ViomediAccountSettings settings = new ViomediAccountSettings() { EMail = email, Password = password.ToSecureString() };
				Viomedi.ViomediAccount.Save(settings);
			}
			catch (Exception ex)
			{
				result = CreateErrorResult(ex);
			}

			// The count is the number of entries after the two header entries. It is also written
			// on the error path, over the list that CreateErrorResult returned.
			result[1] = (result.Count - 2).ToString();
			data = result.ToArray();

			return result.Count;
		}

		/// <summary>
		/// Returns the stored Viomedi account as Base64 text. Example: with an account present,
		/// data is ["OK","2",email64,password64] and the method returns 4. With no account stored
		/// it is ["OK","0"] and it returns 2.
		/// </summary>
		private int LoadViomediAccount(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
		{
			List<string> result = new List<string>();

			try
			{
				result.Add("OK");
				result.Add("");

				ViomediAccountSettings account = Viomedi.ViomediAccount.Load();
				if (account != null)
				{
					// Encodes with UTF-8, the same encoding SaveViomediAccount decodes with.
					string base64EMail = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(account.EMail));

					// The password is turned back into plain text here only so that it can be
					// Base64-encoded for the reply.
					string password = account.GetUnsecurePassword();
					string base64Password = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(password));

					result.Add(base64EMail);
					result.Add(base64Password);
				}
			}
			catch (Exception ex)
			{
				result = CreateErrorResult(ex);
			}

			result[1] = (result.Count - 2).ToString();
			data = result.ToArray();

			return result.Count;
		}


		/// <summary>
		/// Returns true when the locally stored record of this practice, looked up by the Guid in
		/// Liz1, differs from system info 41. The fields compared are IP address against
		/// RechnerIpAdr, port against Kennwort and server name against Username. Any exception is
		/// logged and gives false.
		/// </summary>
		private bool CheckPraxisChanges(clSystemInfo sysInfo41)
		{
			bool result = false;

			try
			{
				MVZPraxis praxis = mMVZPraxen.Praxis(sysInfo41.get_Liz1());

				if (praxis.IpAdresse != sysInfo41.get_RechnerIpAdr() || praxis.Port != sysInfo41.get_Kennwort() || praxis.Servername != sysInfo41.get_Username())
					result = true;
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
				WriteLogEntry(ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Sends data to the MVZ server. If the call throws, message gets the exception text and an
		/// empty ServerResponse is returned, so callers always get an object back. The exception
		/// handed back through the out parameter is not read here.
		/// </summary>
		private ServerResponse SendToMvz(string[] data, out string message)
		{
			message = "";
			ServerResponse response;
			try
			{
				response = mMVZCommunicationWrapper.SendAndReceive(out Exception ex, data);
			}
			catch (Exception ex)
			{
				message = ex.Message;
				response = new ServerResponse();
				Verboser.WriteLineError(ex);
			}
			return response;
		}

		/// <summary>
		/// Asks the MVZ server to delete the appointment given as XML with the LOESCHETERMINMASTER
		/// command. Returns the response's IsValid, or false when an exception occurs.
		/// </summary>
		private bool LoescheTerminAusMVZ(string xmlPatientTermin)
		{
			bool result = false;
			try
			{
				string message = "";
				result = SendToMvz(new string[] { "LOESCHETERMINMASTER", xmlPatientTermin }, out message).IsValid;
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
			}
			return result;
		}

		/// <summary>
		/// Connects to the MVZ and, if that worked, first synchronizes the practice list. When
		/// bereitsSynchronisiert is false it then synchronizes appointments and deleted
		/// appointments and validates booked slots. Last, it announces this practice with
		/// NEWPRAXISONLINE and its remote host, address, port, service, user, MVZ number and Guid.
		/// </summary>
		private bool SynchronizeMvz(bool bereitsSynchronisiert)
		{
			bool result = false;
			ServerResponse response = null;
			try
			{
				ConnectToMVZ();

				if (mMVZConnected)
				{
					WriteLogEntry("SynchronizeMvzPraxen");
					SynchronizeMvzPraxen();
					if (!(bereitsSynchronisiert))
					{
						WriteLogEntry("SynchronizeAppointments");
						PatientOrtGetter patientOrtGetter = new PatientOrtGetter(mProviderString);
						SynchronizeAppointments(patientOrtGetter);
						WriteLogEntry("SynchronizeDeletedAppointments");
						SynchronizeDeletedAppointments();
						WriteLogEntry("ValidateBelegteTermineInMVZ");
						ValidateBelegteTermineInMVZ();
					}

					WriteLogEntry("SEND TO MVZ NEWPRAXISONLINE");
					response = mMVZCommunicationWrapper.SendAndReceive(out Exception ex, new string[] { "NEWPRAXISONLINE", RemoteHostName, RemoteIpAddress, RemotePort, RemoteServiceName, RemoteUserName, RemoteMvzNummer, RemotePraxisGuid });
				}
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
				WriteLogEntry("SynchronizeMvz " + ex.Message);
			}
			finally
			{
				// Logs the status and every item of the NEWPRAXISONLINE response. When that
				// command was never reached, because of no connection or an earlier exception, it
				// logs a fixed note instead.
				string msg = response == null ? "SynchronizeMvz: Response is zero" : response.Status.ToString();
				WriteLogEntry(msg);
				if (response != null)
				{
					foreach (string o in response.Items)
					{
						WriteLogEntry(o);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Asks the MVZ for the last known appointment of this practice's MVZ number and parses the
		/// first response item as an int. The result is -1 when not connected, when the exchange
		/// reports an exception, when the status is not OK, or when parsing throws.
		/// </summary>
		private int GetLastKnonwnAppointmentFromMvz()
		{
			int result = -1;

			try
			{
				if (mMVZConnected)
				{
					ServerResponse response = mMVZCommunicationWrapper.SendAndReceive(out Exception ex, new string[] { "GIBLASTKNOWNAPPOINTMENT", mMyMasterDatabase.mAktPraxis.MvzLfdNummer.ToString() });
					if (ex == null && response.Status == ResponseStatus.OK)
						result = int.Parse(response.Items[0].ToString());
				}
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
			}

			return result;
		}

		/// <summary>
		/// Sends IsSynchronizeDone with this practice's MVZ number while connected. Exceptions from
		/// the exchange or from parsing the first item are logged.
		/// </summary>
		private bool IsSynchronizeDoneFromMvz()
		{
			bool result = false;

			try
			{
				if (mMVZConnected)
				{
					ServerResponse response = mMVZCommunicationWrapper.SendAndReceive(out Exception ex, new string[] { "IsSynchronizeDone", mMyMasterDatabase.mAktPraxis.MvzLfdNummer.ToString() });
					if (ex == null && response.Status == ResponseStatus.OK)
						int.Parse(response.Items[0].ToString());
				}
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
			}

			return result;
		}

		/// <summary>
		/// Connects to the MVZ using system info 50, which stores the host name in Username, the IP
		/// address in RechnerIpAdr and the port in Kennwort. An empty port becomes 0. With no host
		/// name, no attempt is made and mMVZConnected keeps its old value.
		/// </summary>
		private void ConnectToMVZ()
		{
			try
			{
				string mvzHostName = mSystemInfo50.get_Username();
				string mvzIpAddress = mSystemInfo50.get_RechnerIpAdr();
				string mvzPort = mSystemInfo50.get_Kennwort();

				int portNr = 0;
				// A port text that is not a number throws here, and the exception is only logged,
				// so mMVZConnected is left unchanged.
				if (!string.IsNullOrEmpty(mvzPort))
					portNr = int.Parse(mvzPort);

				if (!string.IsNullOrEmpty(mvzHostName))
					mMVZConnected = mMVZCommunicationWrapper.Connect(mvzHostName, mvzIpAddress, portNr);
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
			}
		}

		/// <summary>
		/// Handles requests pushed by the MVZ server. Any action other than the three cases below
		/// is ignored.
		/// </summary>
		private void mCommunicationWrapper_ServerRequest(object sender, ServerToClientEventArgs args)
		{
			switch (args.Action)
			{
				case EnmServerToClientAction.OnPraxisDelete:
					{
						string msg = "";
						mMVZPraxen.LoadPraxen(out msg);

						// Data[0] names the practice to delete. The list is reloaded first so that
						// the lookup sees the current state.
						MVZPraxis praxis = mMVZPraxen.Praxis(args.Data[0].ToString());   // Die zu löschende Praxis aus der Liste lesen
						if (praxis.Guid == mSysteminfo41.get_Liz1()) // Die eigene Praxis wurde in der SERVICE-DB gelöscht. 
						{
							// Only when all practices are deleted is the system info 50 entry,
							// which holds the MVZ address, removed from the database and from the
							// collection. The collection is then reloaded from the master
							// database.
							if (mMVZPraxen.DeletePraxen(out msg))
							{
								mSystemInfo50 = GetSystemInfo(50);
								if (mSystemInfo50 != null) // Der Schlüssel muss vorhanden sein
								{
									// Collection entries are keyed as "SY" followed by the
									// SysInfoId, for example "SY17".
									object key = "SY" + mSystemInfo50.get_SysInfoId().ToString();
									ItemRemove removeMode = ItemRemove.RemoveDBAndColl;
									mColSystemInfo.Remove(ref key, ref removeMode);
									mSystemInfo50 = null;
									mColSystemInfo = mMyMasterDatabase.get_StammSystemInfo();
								}
							}

							// Disconnects whenever this practice's own entry was deleted, even if
							// DeletePraxen failed.
							mMVZCommunicationWrapper.Disconnect();
						}
						else
						{
							mMVZPraxen.DeletePraxis(praxis, out msg);
						}
						break;
					}

				case EnmServerToClientAction.RefreshMvzPraxen:
					{
						SynchronizeMvzPraxen();
						break;
					}

				case EnmServerToClientAction.RefreshMvzPraxenOnline:
					{
						// Ignored while mNoLoginReason is NoMDPlus. Otherwise the online list is
						// replaced wholesale by the pushed data and forwarded to every client.
						if (mNoLoginReason != NoLoginReason.NoMDPlus)
						{
							SynchronizeMvzPraxen();
							mMVZPraxenOnline.Clear();
							mMVZPraxenOnline.TrimExcess();
							mMVZPraxenOnline.AddRange(args.Data);
							int nr = 0;
							if (args.Data != null)
							{
								nr = args.Data.Length;
							}
							// Logs the number of online practices received, or 0 when no data came
							// with the request.
							WriteLogEntry("RefreshMvzPraxenOnline " + nr.ToString());
							SendToClient(EnmServerToClientAction.RefreshMvzPraxenOnline, args.Data, null);
						}

						break;
					}
			}
		}

		/// <summary>
		/// Marks the MVZ link as down, so the query methods stop sending, and sends every client
		/// RefreshMvzPraxenOnline with a single empty string.
		/// </summary>
		private void mCommunicationWrapper_Disconnected(object sender, int id, string reason)
		{
			mMVZConnected = false;
			SendToClient(EnmServerToClientAction.RefreshMvzPraxenOnline, new string[] { "" });
		}

		/// <summary>
		/// Copies every row of the table from source to target. Without compare fields, every row
		/// is added. With compare fields, a match in the target is deleted and re-added when
		/// replaceExisting is set, and skipped otherwise. Rows with no match are added. Returns false
		/// when any step throws; the rows copied before stay in the target.
		/// </summary>
		private bool UpdateSQLDBAddData(ADODB.Connection sourceConnection, ADODB.Connection targetConnection, string tableToModify, string[] compareFields, bool replaceExisting)
		{
			try
			{
				Recordset myNewRS = new Recordset();
				Recordset myTargetRS = new Recordset();
				bool exists;

				string sql = "select * from [" + tableToModify + "]";
				myNewRS.CursorLocation = CursorLocationEnum.adUseClient;
				myNewRS.Open(sql, sourceConnection, CursorTypeEnum.adOpenDynamic, LockTypeEnum.adLockOptimistic, -1);

				if (myNewRS.RecordCount > 0)
				{
					WatcherInfoOut("DoUpdateSQLDB: AddingData Table: " + tableToModify);

					// Mit der Quell-RS vergleichen und gleiche Datensätze löschen... 
					while (!(myNewRS.EOF))
					{
						// exists means the source row should be added to the target. An empty
						// compareFields adds every row without a lookup.
						exists = false;
						if (compareFields.Count() == 0)
						{
							exists = true;
						}
						else
						{
							sql = CreateUpdateSQLDBStatement(myNewRS, tableToModify, compareFields);

							WatcherInfoOut("DoUpdateSQLDB: ==> Update: " + sql);
							myTargetRS.CursorLocation = CursorLocationEnum.adUseClient;
							myTargetRS.Open(sql, targetConnection, CursorTypeEnum.adOpenDynamic, LockTypeEnum.adLockOptimistic, -1);

							if (myTargetRS.RecordCount > 0)
							{
								if (replaceExisting)
								{
									WatcherInfoOut("DoUpdateSQLDB: Preparing AddingData (checked): " + sql);

									WatcherInfoOut("DoUpdateSQLDB: ==> ReplaceExisting: Alte Datensätze werden gelöscht...");
									// Deletes matching target rows one at a time until the
									// recordset reports none left. MoveLast then MoveFirst
									// positions the cursor on the first row before each delete.
									while (myTargetRS.RecordCount > 0)
									{
										if (!myTargetRS.EOF && !myTargetRS.BOF)
										{
											myTargetRS.MoveLast();
											myTargetRS.MoveFirst();

											if (myTargetRS.Supports(CursorOptionEnum.adDelete))
											{
												myTargetRS.Delete(AffectEnum.adAffectCurrent);
												WatcherInfoOut("DoUpdateSQLDB: ==> 1 Datensatz gelöscht.");
											}
										}
									}

									exists = true;
								}
								else
								{
									// A match exists and replaceExisting is false, so this source
									// row is skipped.
									exists = false;
								}
							}
							else
							{
								exists = true;
							}               // Der betreffende Datensatz existiert noch nicht...

							myTargetRS.Close();
						}

						if (exists)
						{
							// Each added row opens the whole target table anew and fills a new
							// record from the current source row.
							Recordset myTargetRS2 = new Recordset();
							string PrimaryKeyName = GibPrimaryKeyAusTabelle(tableToModify, targetConnection);

							sql = "select * from [" + tableToModify + "]";
							myTargetRS2.CursorLocation = CursorLocationEnum.adUseClient;
							myTargetRS2.Open(sql, targetConnection, CursorTypeEnum.adOpenDynamic, LockTypeEnum.adLockOptimistic, -1);
							myTargetRS2.AddNew(Type.Missing, Type.Missing);

							foreach (ADODB.Field MyField in myNewRS.Fields)
							{
								// Copies every field except row-id fields and the target's primary
								// key column, so the target assigns its own key. Null source
								// values are left unset.
								if ((MyField.Attributes & (int)ADODB.FieldAttributeEnum.adFldRowID) != (int)ADODB.FieldAttributeEnum.adFldRowID)
								{
									if (MyField.Name != PrimaryKeyName)
									{
										if (MyField.Value != null)
										{
											myTargetRS2.Fields[MyField.Name].Value = MyField.Value;
										}
									}
								}
							}

							myTargetRS2.Update();
							myTargetRS2.Close();
						}

						WatcherInfoOut("DoUpdateSQLDB: ==> Data successfully added! ");
						myNewRS.MoveNext();
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
				return false;
			}
		}

		/// <summary>
		/// Builds a SELECT that finds target rows matching the current row on every compare field.
		/// Single quotes in values are doubled. Example: compare fields Name (adChar, "O'Neil") and
		/// Id (5) give "SELECT * FROM [T] AS R WHERE (R.Name='O''Neil') AND R.Id='5'".
		/// </summary>
		private string CreateUpdateSQLDBStatement(Recordset myRS, string strRecSetName, string[] colCompareFields)
		{
			string strRet = "SELECT * FROM [" + strRecSetName + "] AS R WHERE ";

			string strValue;
			string strFieldName;

			bool isStringEditor;

			for (int i = 0; i < colCompareFields.Length; i++)
			{
				strFieldName = colCompareFields[i];
				strValue = "";

				object MyField = myRS.Fields[strFieldName].Value;
				if (MyField != null)
				{
					strValue = MyField != null ? MyField.ToString() : "";
				}

				strValue = strValue.Replace("'", "''");

				// Only adChar columns take the string branch. Every other type, other text types
				// included, goes to the generic branch, where non-empty values are still quoted.
				if (myRS.Fields[strFieldName].Type == ADODB.DataTypeEnum.adChar)
					isStringEditor = true;
				else
					isStringEditor = false;

				if (i > 0)
					strRet += " AND";

				if (isStringEditor)
				{
					if (strValue.Length > 0)
					{
						strRet += "(R." + strFieldName + "='" + strValue + "')"; // Nach vorbedingung adChar... muss ein String erwartet werden...
					}
					else
					{
						// For an empty char value, both '' and NULL count as a match.
						strRet += "((R." + strFieldName + "='') OR (R." + strFieldName + " IS NULL))"; // Nach vorbedingung adChar... muss ein String erwartet werden...
					}
				}
				else
				{
					if (string.IsNullOrEmpty(strValue))
					{
						// For other types, an empty or null value matches NULL or empty through
						// IsNull.
						strRet += " IsNull(R." + strFieldName + ", '') = ''";
					}
					else
					{
						strRet += " R." + strFieldName + "=" + "'" + strValue + "'";
					}
				}
			}

			// Trim removes the trailing and leading spaces. Inner double spaces, such as after
			// WHERE when the first field is not adChar, stay in the statement.
			strRet = strRet.Trim();

			return strRet;
		}

		/// <summary>
		/// Caches the weekday columns Sonntag..Samstag from the first row of Ausfuehrung
		/// right-joined to Praxisneu. GibNeueAusfuehrung copies them into every new Ausfuehrung
		/// row. Through the right join a Praxisneu row without an Ausfuehrung row still counts, and
		/// its weekday values then read as empty strings. Returns true only when a row was read.
		/// </summary>
		private bool GibPraxisAusfuehrung()
		{
			bool retBool = false;
			SqlDataReader myData = null;

			try
			{
				string strSQL = "select * from Ausfuehrung as a right join  ";
				strSQL += "Praxisneu as t  on a.AusfuehrungId=t.AusfuehrungPointer";

				using (var myDBCon = new SqlConnection(mProviderString.SQLConnectionString))
				{
					myDBCon.Open();
					var myCommand = new SqlCommand(strSQL, myDBCon);
					myData = myCommand.ExecuteReader();

					if (myData.HasRows)
					{
						myData.Read();
						Sonntag = myData["Sonntag"].ToString();
						Montag = myData["Montag"].ToString();
						Dienstag = myData["Dienstag"].ToString();
						Mittwoch = myData["Mittwoch"].ToString();
						Donnerstag = myData["Donnerstag"].ToString();
						Freitag = myData["Freitag"].ToString();
						Samstag = myData["Samstag"].ToString();
						retBool = true;
					}
				}
			}
			catch (Exception err)
			{
				Verboser.WriteLineError(err);
				err.ToString();
			}
			finally
			{
				if (myData != null)
					myData.Close();
			}

			return retBool;
		}

		/// <summary>
		/// Runs DoPointerTest on nine tables and joins their messages. Each message is non-empty
		/// only when dangling pointers were found and re-created, so any such table makes the
		/// result false while mPointerFehler lists the repairs.
		/// </summary>
		private bool TablePointerTest(out string mPointerFehler)
		{
			bool retBool = true;
			string PointerFehler = "";

			mPointerFehler = "";
			DoPointerTest("PraxisNeu", out PointerFehler);
			mPointerFehler = mPointerFehler + PointerFehler;
			DoPointerTest("Personen", out PointerFehler);
			mPointerFehler = mPointerFehler + PointerFehler;
			DoPointerTest("Methoden", out PointerFehler);
			mPointerFehler = mPointerFehler + PointerFehler;
			DoPointerTest("Geraete", out PointerFehler);
			mPointerFehler = mPointerFehler + PointerFehler;
			DoPointerTest("Raeume", out PointerFehler);
			mPointerFehler = mPointerFehler + PointerFehler;
			DoPointerTest("MethodenPerson", out PointerFehler);
			mPointerFehler = mPointerFehler + PointerFehler;
			DoPointerTest("MethodenGeraet", out PointerFehler);
			mPointerFehler = mPointerFehler + PointerFehler;
			DoPointerTest("RaumGeraet", out PointerFehler);
			mPointerFehler = mPointerFehler + PointerFehler;
			DoPointerTest("MakroJoin", out PointerFehler);
			mPointerFehler = mPointerFehler + PointerFehler;
			if (mPointerFehler != "")
				retBool = false;

			return retBool;
		}

		/// <summary>
		/// Reads the backup settings from system info type 13. The password comes from Kennwort,
		/// and the path is LIZ1+LIZ2+LIZ3 with trailing blanks trimmed. Returns "" on success,
		/// "Fehler" when no row exists, or the exception text.
		/// </summary>
		private string GibBackUpInfo(out string Pfad, out string Kennwort)
		{
			string sRetouren = "";
			Pfad = "";
			Kennwort = "";


			string strSQLStatement = null;
			SqlDataReader myData = null;

			try
			{
				strSQLStatement = "SELECT * FROM SystemInfo WHERE SysInfoTyp=13";
				using (var myDBCon = new SqlConnection(mProviderString.SQLConnectionString))
				{
					myDBCon.Open();
					var myCommand = new SqlCommand(strSQLStatement, myDBCon);
					myData = myCommand.ExecuteReader();
					if (myData.HasRows)
					{
						myData.Read();
						Kennwort = myData["Kennwort"].ToString();
						Pfad = myData["LIZ1"].ToString() + myData["LIZ2"].ToString() + myData["LIZ3"].ToString();
						Pfad = Pfad.TrimEnd();
					}
					else
					{
						sRetouren = "Fehler";
					}
				}
			}
			catch (Exception err)
			{
				Verboser.WriteLineError(err);
				sRetouren = err.ToString();
			}
			finally
			{
				if (myData != null)
					myData.Close();
			}

			return sRetouren;
		}

		/// <summary>
		/// Returns LIZ3 of system info type 31 as the last merge status. The same string carries
		/// "Fehler" when no row exists, or the exception text when the read fails.
		/// </summary>
		private string GibLetztenMergeStatus()
		{
			string sRetouren = "";


			string strSQLStatement = null;
			SqlDataReader myData = null;

			try
			{
				strSQLStatement = "SELECT * FROM SystemInfo WHERE SysInfoTyp=31";
				using (var myDBCon = new SqlConnection(mProviderString.SQLConnectionString))
				{
					myDBCon.Open();
					var myCommand = new SqlCommand(strSQLStatement, myDBCon);
					myData = myCommand.ExecuteReader();
					if (myData.HasRows)
					{
						myData.Read();
						sRetouren = myData["LIZ3"].ToString();
					}
					else
					{
						sRetouren = "Fehler";
					}
				}
			}
			catch (Exception err)
			{
				Verboser.WriteLineError(err);
				sRetouren = err.ToString();
			}
			finally
			{
				if (myData != null)
					myData.Close();
			}

			return sRetouren;
		}


		/// <summary>
		/// Finds rows of mTabelle whose AusfuehrungPointer is above 0 but matches no Ausfuehrung
		/// row, which the right join exposes as a null AusfuehrungId. Each such pointer gets a new
		/// Ausfuehrung row through GibNeueAusfuehrung. PointerFehler then reads like "\r\nPersonen:
		/// 17 neu: 42".
		/// </summary>
		private bool DoPointerTest(string mTabelle, out string PointerFehler)
		{
			bool retBool = false;
			string msg = "";
			int myAusId = -1;

			string strSQLStatement = null;
			SqlDataReader myData = null;

			try
			{
				strSQLStatement = "select a.AusfuehrungId,a.Zeilenid ,t.* from Ausfuehrung as a right join  ";
				strSQLStatement = strSQLStatement + mTabelle + " as t  on a.AusfuehrungId=t.AusfuehrungPointer";
				strSQLStatement = strSQLStatement + " where t.AusfuehrungPointer > 0 And a.AusfuehrungId is null";

				using (var myDBCon = new SqlConnection(mProviderString.SQLConnectionString))
				{
					myDBCon.Open();
					var myCommand = new SqlCommand(strSQLStatement, myDBCon);
					myData = myCommand.ExecuteReader();

					if (myData.HasRows)
					{
						msg = string.Format("\r\n{0}:", mTabelle);
						// Loads the weekday defaults only once, the first time dangling pointers
						// are found while Sonntag is still null.
						if (Sonntag is null)
						{
							retBool = GibPraxisAusfuehrung();
						}

						while (myData.Read())
						{
							string strPointer = myData["AusfuehrungPointer"].ToString();
							myAusId = GibNeueAusfuehrung(strPointer, mTabelle);
							msg = msg + " " + strPointer + " neu: " + myAusId.ToString();
						}
					}
					else
					{
						// Returns true only when nothing dangles. With repairs the result is that
						// of GibPraxisAusfuehrung when it was just called, otherwise false.
						retBool = true;
					}
				}
			}
			catch (Exception err)
			{
				Verboser.WriteLineError(err);
				err.ToString();
			}
			finally
			{
				if (myData != null)
					myData.Close();
			}

			PointerFehler = msg;
			return retBool;
		}

		/// <summary>
		/// Looks up the primary key column of a table through INFORMATION_SCHEMA, with brackets
		/// stripped from the name first. Only the first returned column is used. The result is ""
		/// when nothing is found or the query throws.
		/// </summary>
		private string GibPrimaryKeyAusTabelleSQL(string tableName)
		{
			string sRetVal = "";
			SqlDataReader myReader = null;

			try
			{
				tableName = tableName.Replace('[', ' ').Replace(']', ' ').Trim();
				using (SqlConnection myDBConn = new SqlConnection(mProviderString.SQLConnectionString))
				{
					string sql = "SELECT column_name FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE " +
												 "WHERE " +
												 "OBJECTPROPERTY(OBJECT_ID(constraint_name), 'IsPrimaryKey') = 1 " +
												 "AND table_name = @tableName";

					myDBConn.Open();

					var myCommand = new SqlCommand(sql, myDBConn);
					myCommand.Parameters.AddWithValue("@tableName", tableName);

					myReader = myCommand.ExecuteReader();

					if (myReader.HasRows)
					{
						myReader.Read();
						sRetVal = myReader["COLUMN_NAME"].ToString();
					}
				}
			}

			catch (Exception err)
			{
				Verboser.WriteLineError(err);
			}

			return sRetVal;
		}

		// Die Methode fügt am Ende der Tabelle Ausführung einen neuen Eintrag mit dem Pointer
		// (ID) der Tabelle, die den Pointer gesetzt hat ein. Die Methode gibt die ID der in 
		// der Tabelle Ausführung erstellten Zeile als Integer zurück. Übergabepatameter ist 
		// die Zeile der Tabelle, deren Pointer noch nicht in der Ausführung liegt.
		private int GibNeueAusfuehrung(string mfehlenderPointer, string mTabellenName)
		{
			int myAusId = -1;
			string PrimaryName = "";
			string UhrzeitAnfang = "";
			string anzahl = "";
			string s = "";
			SqlDataReader myData = null;

			try
			{
				// Erst mal den Primary-Key holen...
				PrimaryName = GibPrimaryKeyAusTabelleSQL(mTabellenName);
				// ArtTabelle is derived from the table name through GetArtTabelleAusTabellenNamen
				// and its hash code.
				anzahl = GetArtTabelleAusTabellenNamen(mTabellenName).GetHashCode().ToString();
				string strSQLStatement = "select * from " + mTabellenName;
				strSQLStatement = strSQLStatement + " where AusfuehrungPointer=" + mfehlenderPointer;

				using (var myDBCon = new SqlConnection(mProviderString.SQLConnectionString))
				{
					myDBCon.Open();
					var myCommand = new SqlCommand(strSQLStatement, myDBCon);
					myData = myCommand.ExecuteReader();
					if (myData.HasRows)
					{
						myData.Read();
						// UhrzeitAnfang receives the row's primary key value, which becomes
						// ZeilenId and the key in the later UPDATE. If no row matches it stays
						// empty, the INSERT text becomes invalid, and the catch returns -1.
						UhrzeitAnfang = myData[PrimaryName].ToString();
					}
					myData.Close();
					s = "INSERT INTO Ausfuehrung (ArtTabelle,ZeilenId,Sonntag,Montag,Dienstag,Mittwoch,Donnerstag,";
					s += "Freitag,Samstag)";
					s = s + " VAlues (" + anzahl + "," + UhrzeitAnfang + ",@Sonntag,@Montag,";
					s = s + "@Dienstag,@Mittwoch,@Donnerstag,@Freitag,";
					s = s + "@Samstag)";
					using (var myCommand2 = new SqlCommand(s, myDBCon))
					{
						myCommand2.Parameters.AddWithValue("@Sonntag", Sonntag ?? "");
						myCommand2.Parameters.AddWithValue("@Montag", Montag ?? "");
						myCommand2.Parameters.AddWithValue("@Dienstag", Dienstag ?? "");
						myCommand2.Parameters.AddWithValue("@Mittwoch", Mittwoch ?? "");
						myCommand2.Parameters.AddWithValue("@Donnerstag", Donnerstag ?? "");
						myCommand2.Parameters.AddWithValue("@Freitag", Freitag ?? "");
						myCommand2.Parameters.AddWithValue("@Samstag", Samstag ?? "");
						myCommand2.ExecuteNonQuery();

						// wieder die neue Id rausfinden
						myCommand2.Parameters.Clear();
						// @@IDENTITY is scoped to the connection, so it must run on the same open
						// connection as the INSERT to get the new AusfuehrungId.
						myCommand2.CommandText = "SELECT @@IDENTITY";
						myAusId = int.Parse(myCommand2.ExecuteScalar().ToString());
						myCommand2.Parameters.Clear();
					}

					// jetzt noch den Pointer in der Tabelle mit dem Wert myAusId setzen...
					s = "UPDATE " + mTabellenName + " set AusfuehrungPointer=" + myAusId.ToString() + " where ";
					s = s + PrimaryName + "=" + UhrzeitAnfang;
					using (var myCommand3 = new SqlCommand(s, myDBCon))
					{
						myCommand3.ExecuteNonQuery();
					}
				}
			}
			catch (Exception err)
			{
				Verboser.WriteLineError(err);
				err.ToString();
			}
			finally
			{
				if (myData != null)
					myData.Close();
			}

			return myAusId;
		}

		/// <summary>
		/// Copies the listed tables from oldConnection to newConnection in a fixed order, then the
		/// Bundesland data. It stops at the first failure and returns that step's name. Returns
		/// "OK" only when every step succeeded.
		/// </summary>
		private string TableUpdate(ADODB.Connection newConnection, ADODB.Connection oldConnection)
		{
			if (!(DoTable("Personen", newConnection, oldConnection)))
				return "Personen";
			if (!(DoTable("Methoden", newConnection, oldConnection)))
				return "Methoden";
			if (!(DoTable("Ausfuehrung", newConnection, oldConnection)))
				return "Ausfuehrung";
			if (!(DoTable("Ausnahmen", newConnection, oldConnection)))
				return "Ausnahmen";
			if (!(DoTable("Geraete", newConnection, oldConnection)))
				return "Geraete";
			if (!(DoTable("KombiMethoden", newConnection, oldConnection)))
				return "KombiMethoden";
			if (!(DoTable("MakroJoin", newConnection, oldConnection)))
				return "MakroJoin\"";
			if (!(DoTable("MethodenGeraet", newConnection, oldConnection)))
				return "MethodenGeraet";
			if (!(DoTable("MethodenPerson", newConnection, oldConnection)))
				return "MethodenPerson";
			if (!(DoTable("Plan", newConnection, oldConnection)))
				return "Plan";
			if (!(DoTable("PlanAlleMethoden", newConnection, oldConnection)))
				return "PlanAlleMethoden";
			if (!(DoTable("PlanMethoden", newConnection, oldConnection)))
				return "PlanMethoden";
			if (!(DoTable("Praxis", newConnection, oldConnection)))
				return "Praxis";
			if (!(DoTable("PraxisNeu", newConnection, oldConnection)))
				return "PraxisNeu";
			if (!(DoTable("Raeume", newConnection, oldConnection)))
				return "Raeume";
			if (!(DoTable("RaumGeraet", newConnection, oldConnection)))
				return "RaumGeraet";
			if (!(DoTable("Orte", newConnection, oldConnection)))
				return "Orte";
			if (!(BundeslandUpdate(newConnection, oldConnection)))
				return "BundeslandUpdate";
			// If mo_let_dbUpdate_fail.yes exists in the log folder, the update reports failure
			// after all tables were copied.
			if (System.IO.File.Exists(System.IO.Path.Combine(mMyMasterDatabase.get_LogOrdner(), "mo_let_dbUpdate_fail.yes")))
				return "Die Datenbankübernahme ist planmäßig fehlgeschlagen (Test für Entwicklung) - Datei mo_let_dbUpdate_fail.yes existiert.";

			return "OK";
		}
	}
}
