using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text;
using System.IO;
using ADODB;
using System.ServiceProcess;

using dalvoTo;
using de.syriRia.Settings;
using de.syriRia.Settings.Interfaces;
using syvaVikKernelV310S;
using System.Diagnostics.Eventing.Reader;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner
{
   public partial class TerminWatcher : IDisposable, de.syriRia.Net.IServiceProviderWrapperProperties, ITerminService
   {
      #region declares old
      /* Left out of the build: this second field block repeats the fields of TerminWatcher.cs:772-840 (mBundesLandKuerzel also TerminWatcherClass.cs:71), which are built instead.
      /// <summary>
      /// Erkennung des Dateiendes der Übertragung
      /// </summary>
      public const string EOF = "<EOF>";

      dalvoTo.claaTerminvergabe mMyMasterDatabase;
      dalvoTo.clAdminTool mclAdminTool;
      dalvoTo.colSystemInfo mColSystemInfo;

      ConnectionStringBuilder mProviderString;
      clDates mDates;
      string[] mDataToSend;

      public int TagesDatum;
      string[] mData;
      string mBundesLandKuerzel;
      */
      private bool AbgleichRev158()
      {
         //Rev 158
         // - Prozedur für 'BundeslaenderIDgleich' geändert  (bug)
         // - Prozedur für 'MakroALL' geändert  (bug)
         // - Pr	ozedur für 'OrtId' gelöscht
         // - Prozedur für 'OrtName' gelöscht
         // - Prozedur für 'OrtPlz' gelöscht

         // - Prozedur für 'BundeslaenderAlle' geändert
         // - Prozedur für 'LaufZettelAlle' geändert
         // - Prozedur für 'Test2'	geändert
         // - Prozedur für 'UmzulegendeAlle' geändert 	
         // - Prozedur für 'UnterPunkteAlle' geändert

         bool result = false;
         // Each statement gets its own SqlCommand because SQL Server requires CREATE or ALTER
         // PROCEDURE to be the only statement in its batch. The statements run in source order,
         // and any exception propagates, so whenever this method returns it returns true.
         string mScript;
         using (SqlConnection conn = new SqlConnection(mProviderString.NonADODBConnectionString))
         {
            // The connection stays open for all statements and is disposed by the using block,
            // even when a statement throws part way.
            conn.Open();
            //Rev 158
            mScript = "ALTER PROCEDURE [dbo].[BundeslaenderIDgleich]";
            mScript += "\r\n@id1 int";
            mScript += "\r\n\r\nAS";
            mScript += "\r\n\r\nSELECT Bundeslaender.*";
            mScript += "\r\nFROM Bundeslaender";
            mScript += "\r\nWHERE ID = @id1";
            mScript += "\r\nORDER BY Bundesland;";
            using (SqlCommand cmd = new SqlCommand(mScript, conn))
            {
               cmd.ExecuteNonQuery();
            }
            mScript = "ALTER PROCEDURE [dbo].[MakroALL]";
            mScript += "\r\n@ID int";
            mScript += "\r\n\r\nAS";
            mScript += "\r\nSELECT MakroJoin.*, MethodenPerson.*, MethodenGeraet.*, Methoden.*, Ausfuehrung.*, PlanMethoden.*, RaumGeraet.GeraetId, RaumGeraet.RaumId";
            mScript += "\r\nFROM (((((MakroJoin INNER JOIN MethodenPerson ON MakroJoin.MethPersId = MethodenPerson.MethPersId) INNER JOIN MethodenGeraet ON MakroJoin.MethGeraId = MethodenGeraet.MethGeraId) INNER JOIN Methoden ON MethodenPerson.MethodenId = Methoden.MethodenId) INNER JOIN Ausfuehrung ON MakroJoin.AusfuehrungPointer = Ausfuehrung.AusfuehrungId) INNER JOIN PlanMethoden ON MethodenPerson.MethPersId = PlanMethoden.PersonMethodeId) INNER JOIN RaumGeraet ON MethodenGeraet.RaumGeraetId = RaumGeraet.RaumGeraetId";
            mScript += "\r\nWHERE (((MakroJoin.MakroID)= @ID )) ;";
            using (SqlCommand cmd = new SqlCommand(mScript, conn))
            {
               cmd.ExecuteNonQuery();
            }
            //Löschen
            mScript = "IF OBJECT_ID('OrtId', 'P') IS NOT NULL";
            mScript += "\r\nDROP PROC OrtId";
            using (SqlCommand cmd = new SqlCommand(mScript, conn))
            {
               cmd.ExecuteNonQuery();
            }
            mScript = "IF OBJECT_ID('OrtName', 'P') IS NOT NULL";
            mScript += "\r\nDROP PROC OrtName";
            using (SqlCommand cmd = new SqlCommand(mScript, conn))
            {
               cmd.ExecuteNonQuery();
            }
            mScript = "IF OBJECT_ID('OrtPlz', 'P') IS NOT NULL";
            mScript += "\r\nDROP PROC OrtPlz";
            using (SqlCommand cmd = new SqlCommand(mScript, conn))
            {
               cmd.ExecuteNonQuery();
            }

            //neu einspielen
            mScript = "ALTER PROCEDURE [dbo].[BundeslaenderAlle]";
            mScript += "\r\n\r\nAS";
            mScript += "\r\nSELECT Bundeslaender.* ";
            mScript += "\r\nFROM Bundeslaender ";
            mScript += "\r\nORDER BY Bundesland ; ";
            using (SqlCommand cmd = new SqlCommand(mScript, conn))
            {
               cmd.ExecuteNonQuery();
            }
            mScript = "ALTER PROCEDURE [dbo].[LaufZettelAlle]";
            mScript += "\r\n\r\nAS";
            mScript += "\r\nSELECT Laufzettel.* ";
            mScript += "\r\nFROM Laufzettel ";
            // Rows with a negative ReihenfolgeaufSchirm are excluded from the list returned by
            // LaufZettelAlle.
            mScript += "\r\nWHERE (((Laufzettel.ReihenfolgeaufSchirm)>=0)) ";
            mScript += "\r\nORDER BY Laufzettel.ReihenfolgeaufSchirm ; ";
            using (SqlCommand cmd = new SqlCommand(mScript, conn))
            {
               cmd.ExecuteNonQuery();
            }
            mScript = "ALTER PROCEDURE [dbo].[Test2]";
            mScript += "\r\n\r\nAS";
            mScript += "\r\nSELECT p.personenname, p.vorname, m.name AS MethodenName, mp.*, a.* ";
            mScript += "\r\nFROM Personen AS p, Methoden AS m, MethodenPerson AS mp, Ausfuehrung AS a ";
            mScript += "\r\nWHERE (((p.PersonenId)= mp.personenid ) AND ((m.MethodenId)= mp.methodenid ) AND ((a.AusfuehrungId)= mp.ausfuehrungpointer )) ";
            mScript += "\r\nORDER BY m.Name, p.PersonenName ; ";
            using (SqlCommand cmd = new SqlCommand(mScript, conn))
            {
               cmd.ExecuteNonQuery();
            }
            mScript = "ALTER PROCEDURE [dbo].[UmzulegendeAlle]";
            mScript += "\r\n\r\nAS";
            mScript += "\r\nSELECT Umzulegende.*, BelTermineMaster.*, Patienten.* ";
            mScript += "\r\nFROM (Umzulegende INNER JOIN Patienten ON Umzulegende.PatId = Patienten.PatId) INNER JOIN BelTermineMaster ON Umzulegende.BelegteID = BelTermineMaster.BelegteTermineID ";
            mScript += "\r\nORDER BY BelTermineMaster.Datum ; ";
            using (SqlCommand cmd = new SqlCommand(mScript, conn))
            {
               cmd.ExecuteNonQuery();
            }
            mScript = "ALTER PROCEDURE [dbo].[UnterPunkteAlle]";
            mScript += "\r\n\r\nAS";
            mScript += "\r\nSELECT Unterpunkte.* ";
            mScript += "\r\nFROM Unterpunkte ";
            // Rows with a negative Reihenfolge are excluded, and the result is grouped by
            // LaufZettelId before ordering by Reihenfolge.
            mScript += "\r\nWHERE (((Unterpunkte.Reihenfolge)>=0)) ";
            mScript += "\r\nORDER BY Unterpunkte.LaufZettelId, Unterpunkte.Reihenfolge ; ";
            using (SqlCommand cmd = new SqlCommand(mScript, conn))
            {
               cmd.ExecuteNonQuery();
            }
            result = true;
         }

         return result;
      }
      private bool AbgleichRev160()
      {
         //Rev 160 -------------------------------
         //Pflichtangabe 6226
         string mScript;
         bool result = false;
         // Returns true whenever it returns, because a failing statement throws out of the method
         // instead of leaving result false.
         using (SqlConnection conn = new SqlConnection(mProviderString.NonADODBConnectionString))
         {
            conn.Open();
            // Only the SystemInfo row or rows with SysInfoTyp 13 are changed: Username becomes
            // 'Test', RechnerIpAdr and Liz2/liz3 are emptied, and liz1 gets the fixed text.
            mScript = "update SystemInfo set Username='Test', RechnerIpAdr='',liz1='Nicht erforderlich',Liz2='',liz3='' where SysInfoTyp=13";
            using (SqlCommand cmd = new SqlCommand(mScript, conn))
            {
               cmd.ExecuteNonQuery();
            }
            // The column is set to nvarchar(32) and allows NULL from now on.
            mScript = "alter table [Patienten] alter column [Vorname] nvarchar(32) null";
            using (SqlCommand cmd = new SqlCommand(mScript, conn))
            {
               cmd.ExecuteNonQuery();
            }
            result = true;
         }
         return result;
      }
      private bool AbgleichRev163()
      {
         //Rev 163
         //Pflichtangabe 6228
         string mScript;
         bool result = false;
         using (SqlConnection conn = new SqlConnection(mProviderString.NonADODBConnectionString))
         {
            conn.Open();
            // Applies the same nvarchar(32) NULL definition to Vorname in PatientPraxis that
            // revision 160 gave to Patienten.
            mScript = "alter table [PatientPraxis] alter column [Vorname] nvarchar(32) null";
            using (SqlCommand cmd = new SqlCommand(mScript, conn))
            {
               cmd.ExecuteNonQuery();
            }
            result = true;
         }
         return result;
      }
      private bool AbgleichRev166()
      {
         //Rev 166 -------------------------------
         //Pflichtangabe 6252
         //verschlüsselung der SQL anmeldedaten
         string mScript;
         bool result = false;
         using (SqlConnection conn = new SqlConnection(mProviderString.NonADODBConnectionString))
         {
            conn.Open();
            // First sets the Kennwort of the SysInfoTyp 15 row to a fixed value, then moves data
            // within the SysInfoTyp 13 row below.
            mScript = "update SystemInfo set Kennwort='Test' where SysInfoTyp=15";
            using (SqlCommand cmd = new SqlCommand(mScript, conn))
            {
               cmd.ExecuteNonQuery();
            }
            string Where = "where SysInfoTyp=13";
            string mUserName = "";
            bool HasRows = false;
            // Where holds the SysInfoTyp 13 filter so that the read and both updates address the
            // same row.
            mScript = string.Format("select Username from SystemInfo {0}", Where);
            using (SqlCommand cmd = new SqlCommand(mScript, conn))
            {
               using (SqlDataReader r = cmd.ExecuteReader())
               {
                  // Only the first row returned is read. HasRows ends up true only when that row
                  // holds a non-empty Username.
                  if (r.HasRows)
                  {
                     r.Read();
                     mUserName = r.GetString(0);
                     HasRows = !string.IsNullOrEmpty(mUserName);
                  }
               }
            }
            // Example: a stored Username of "abc" is written into Kennwort and Username is then
            // emptied. An empty or missing Username writes "Test" into Kennwort and leaves
            // Username untouched.
            string mUser = string.IsNullOrEmpty(mUserName) ? "Test" : mUserName;
            // The value goes in as a parameter, so quotes in the stored user name cannot break the
            // statement.
            mScript = string.Format("update SystemInfo set Kennwort=@Kennwort {0}", Where);
            using (SqlCommand cmd = new SqlCommand(mScript, conn))
            {
               cmd.Parameters.AddWithValue("@Kennwort", mUser);
               cmd.ExecuteNonQuery();
            }
            // Username is cleared only after its value has been copied into Kennwort, so the value
            // is not lost.
            if (HasRows)
            {
               mScript = string.Format("update SystemInfo set Username='' {0}", Where);
               using (SqlCommand cmd = new SqlCommand(mScript, conn))
               {
                  cmd.ExecuteNonQuery();
               }
            }
            result = true;
         }
         return result;
      }
      private bool AbgleichRev167()
      {
         //last Ferien Datum holen -------------------------------
         //Rev 167 -------------------------------
         // - new `Feiertag` table
         // - add Feiertag to `Laufzettel` column i (-2 header, -3 footer, -4 & -5 Feiertag)
         // - prepare Laufzettel und Punkte for Feiertag
         // - fix missing `MethodenPersId` in `Plan Methoden` 
         // - add new Ferien Type SONS 
         bool result = false;
         // Unlike the other revision steps, this one catches every exception and reports failure
         // through a false result instead of throwing.
         try
         {
            using (SqlConnection conn = new SqlConnection(mProviderString.NonADODBConnectionString))
            {
               conn.Open();
               // Checks first and inserts only when missing, so running this step again does not
               // add a second SONS row.
               using (SqlCommand cmd = new SqlCommand("select * from Bundeslaender where Kuerzel='SONS'", conn))
               {
                  using (SqlDataReader r = cmd.ExecuteReader())
                  {
                     if (r.HasRows)
                     {
                        r.Read();
                        // The reader is closed before cmd1 runs because a SqlConnection without
                        // multiple active result sets allows only one open reader at a time.
                        r.Close();
                     }
                     else
                     {
                        r.Close();
                        using (SqlCommand cmd1 = new SqlCommand("INSERT INTO Bundeslaender (Kuerzel,Bundesland)" +
                              " VAlues ('SONS','SONSTIGE')", conn))
                        {
                           cmd1.ExecuteNonQuery();
                        }
                     }
                  }
               }
               // The same check-then-insert pattern creates the SysInfoTyp 60 row with Datum 0
               // only when no such row exists.
               using (SqlCommand cmd = new SqlCommand("select * from SystemInfo where SysInfoTyp=60", conn))
               {
                  using (SqlDataReader r = cmd.ExecuteReader())
                  {
                     if (r.HasRows)
                     {
                        r.Read();
                        r.Close();
                     }
                     else
                     {
                        r.Close();
                        using (SqlCommand cmd1 = new SqlCommand("INSERT INTO SystemInfo (SysInfoTyp,Datum,Liz1)" +
                        " VAlues (60,0,'Letzte FerienDaten eingelesen')", conn))
                        {
                           cmd1.ExecuteNonQuery();
                        }
                     }
                  }
               }
            }
            result = true;
         }
         catch { }

         return result;
      }
      private bool AbgleichRev171()
      {
         //Rev 171 -------------------------------
         string mScript;
         bool result = false;
         using (SqlConnection conn = new SqlConnection(mProviderString.NonADODBConnectionString))
         {
            conn.Open();
            // RechnerName becomes nvarchar(64) and allows NULL.
            mScript = "alter table [SystemInfo] alter column [RechnerName] nvarchar(64) null";
            using (SqlCommand cmd = new SqlCommand(mScript, conn))
            {
               cmd.ExecuteNonQuery();
            }
            result = true;
         }
         return result;
      }
      #endregion
      #region Reset Methoden
      /// <summary>
      /// Lizenz temporär zurücksetzen
      /// </summary>
      /// <returns></returns>
      private bool ResetLizenz()
      {
         // sc receives an output value from Chiffriere and is not used afterwards.
         bool result = false;
         int sc = 0;
         try
         {
            ADODB.Connection conn = new ADODB.Connection();
            // Uses an ADODB connection instead of SqlClient because the rows are edited in place
            // through an updatable recordset with optimistic locking.
            conn.Open(mProviderString.ADODBConnectionString, "", "", -1);
            ADODB.Recordset recset = new ADODB.Recordset();
            recset.Open("SELECT * FROM Systeminfo where sysinfoTyp=7 or sysinfoTyp=4", conn, ADODB.CursorTypeEnum.adOpenDynamic, LockTypeEnum.adLockOptimistic, -1);
            // Walks every row of type 7 or 4. Both types lose LIZ2 and LIZ3, but only type 7 also
            // has KENNWORT emptied. Each row is written back with Update before MoveNext.
            while (!recset.EOF)
            {
               if ((int)recset.Fields["SYSINFOTYP"].Value == 7)
                  recset.Fields["KENNWORT"].Value = "";
               recset.Fields["LIZ2"].Value = "";
               recset.Fields["LIZ3"].Value = "";
               recset.Update(Type.Missing, Type.Missing);
               recset.MoveNext();
            }
            bool mIsClient;
            sc = 0;
            recset.Close();
            // The type 4 row is reopened on its own so that Liz3 can be written with a freshly
            // computed value.
            recset.Open("SELECT * FROM Systeminfo where sysinfoTyp=4", conn, ADODB.CursorTypeEnum.adOpenDynamic, LockTypeEnum.adLockOptimistic, -1);
            // Refreshes the TagesDatum field as a side effect. Its value plus 30 is then passed to
            // Chiffriere, so the new Liz3 is computed for a date thirty days after the current day
            // value.
            this.TagesDatum = this.mMyMasterDatabase.get_Tagesdatum();
            // Chiffriere encodes the license for the ProgrammTypNo123Link program type with the
            // current maximum connection count. Its out flags mIsClient, LizOk and LizAktiv are
            // not evaluated here.
            recset.Fields["Liz3"].Value = this.mMyMasterDatabase.Chiffriere(dalvoTo.enmProgrammType.ProgrammTypNo123Link, true, false, false, false, false, false, out mIsClient, out bool LizOk, out bool LizAktiv, this.mMyMasterDatabase.get_MaxAnzConnections(), this.TagesDatum + 30, 0, "", out sc);
            recset.Update(Type.Missing, Type.Missing);
            // result becomes true only after both recordset passes have been updated, so an
            // exception anywhere before this point leaves false.
            result = true;
            recset.Close();
            conn.Close();
            recset = null;
            conn = null;
         }
         catch { }
         finally
         {
            // The finally block writes exactly one report entry. Only the failure entry is shown
            // to the user.
            if (result)
               this.mMyMasterDatabase.SchreibeSystemReport("Lizenz zurückgesetzt", SofortSchreiben: true);
            else
               this.mMyMasterDatabase.SchreibeSystemReport("Lizenz zurücksetzen fehlgeschlagen.", ZeigeMeldung: true, SofortSchreiben: true);
         }
         return result;
      }

      private int DoSetzeLizenzZurueck(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
      {
         // Response layout: index 0 is "OK", index 1 is the payload count, and here the single
         // payload entry is "True" or "False".
         List<string> result = new List<string> { "OK", "1" };
         bool ok = false;
         try
         {
            if (ResetLizenz())
            {
               // After a successful reset, the system info is reloaded and the cached
               // mColSystemInfo is replaced, so later requests see the cleared license data.
               mMyMasterDatabase.LadeSysteminfo();
               mColSystemInfo = mMyMasterDatabase.get_StammSystemInfo();
               ok = true;
            }
         }
         catch (Exception e2)
         {
            // On an exception, the list from CreateErrorResult replaces the "OK" list before the
            // "False" flag is appended.
            result = CreateErrorResult(e2);
            WatcherInfoOut(e2.Message);
            mMyMasterDatabase.SchreibeSystemReport("Lizenz zurücksetzen fehlgeschlagen. Fehler: " + e2.Message, ZeigeMeldung: true, SofortSchreiben: true);
         }
         result.Add(ok ? "True" : "False");
         mData = result.ToArray();
         return (result.Count);
      }

      private int DoSpeichereRecall(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
      {
         // Response layout: index 0 is "OK", and index 1 is set at the end to the number of
         // payload entries, which are the save flag and the appointment XML.
         List<string> result = new List<string> { "OK", "1" };
         bool ok = false;
         string mDataXML = "";
         string toxml = "";
         clBelegteTermine belTermin = new dalvoTo.clBelegteTermine();
         syvaVikKernelV310S.clBelTermineMaster belTermMaster = new syvaVikKernelV310S.clBelTermineMaster();
         // WandleXMLStringInObject takes an object by ref, so the master record is passed through
         // this object-typed alias. belTermMaster reads the values filled in afterwards.
         object _belTermMaster = belTermMaster;
         try
         {
            _belTermMaster = belTermMaster;
            toxml = e.State.ToDo[2].ToString();
            mMyMasterDatabase.WandleXMLStringInObject(ref toxml, ref _belTermMaster);
            ok = belTermMaster.Speichere();
            // A failed save is only reported. Processing continues, so the client still receives
            // the re-serialized object and the False flag.
            if (!ok)
               mMyMasterDatabase.SchreibeSystemReport(string.Format("DoSpeichereRecall: Speichern clBelTermineMaster fehlgeschlagen, Termin-ID = {0}", belTermMaster.BelegteTermineID), ZeigeMeldung: true, SofortSchreiben: false);
            // Serializes the object again after Speichere, so the client gets the record in its
            // stored state.
            mDataXML = mMyMasterDatabase.WandleObjectInXMLString(ref _belTermMaster, true);
            int termid = belTermMaster.BelegteTermineID;
            int datum = belTermMaster.Datum;
            // Loads the appointment's day into mDates and stores that appointment's XML lines in
            // the shared mDataToSend field for sending. If the appointment is missing from the
            // day, the resulting exception lands in the catch below.
            mDates.LadeTag(datum);
            clTermin termin = mDates.GetTermin(termid);
            int anzahl = termin.XML.Count();
            this.mDataToSend = termin.XML.ToArray();
         }
         catch (Exception e2)
         {
            result = CreateErrorResult(e2);
            WatcherInfoOut(e2.Message);
         }
         result.Add(ok.ToString());
         result.Add(mDataXML);
         // Example: with "OK", the count placeholder, "True" and the XML, Count is 4, so index 1
         // becomes "2".
         result[1] = (result.Count - 2).ToString();
         mData = result.ToArray();
         return (result.Count);
      }
      /// <summary>
      /// Restore der Datenbank von einem vorhandenen Backup File
      /// </summary>
      /// <param name="backupName">Name der Backup Datei</param>
      /// <param name="conn">Verbindung von wo es ausgelöst wurde</param>
      /// <param name="message">Nachricht bzw. Exception Meldung</param>
      /// <param name="hasException">Flag ob eine Exception aufgetreten ist</param>
      /// <returns>Übereinstimmung der Lizenzdaten</returns>
      private bool DoDBRestore(string backupName, ServiceProviderCore.Connection conn, out string message, out bool hasException)
      {
         // Passes null as the triggering client.
         return DoDBRestore(backupName, conn,null, out message, out hasException);
      }




      /// <summary>
      /// ezeugt bei Bedarf einen Backup bevor die DB von einem Client hergestellt wird
      /// </summary>
      /// <param name="auslöserClient">Der anstoß für das evtl. vorgeschaltete Backup</param>
      private void BakupDBBeforeRestoreIf(AuslöserClientMitBackupWunsch auslöserClient )
      {
         // A backup is made only when a client asked for one. The name of the backup file produced
         // is discarded.
         if (auslöserClient != null && auslöserClient.BackupBefore)
         {
            string BackUpDatei = "";
            // Runs with ebackup_vonClient as the trigger so that the backup report and suffix
            // logic treat it as client-initiated.
            Backup(dalvoTo.enmBackupAusgeloestVon.ebackup_vonClient, out BackUpDatei, false, true);
         }
      }
      /// <summary>
      /// Protokolliert ein RestoreAuslösendenClient 
      /// </summary>
      /// <param name="auslöserClient">Der anstoß für das evtl. vorgeschaltete Backup</param>
      private void LogUserRestoreDBIf(AuslöserClientMitBackupWunsch auslöserClient)
      {
         // Writes a report entry only when a client name is present. A null argument or an empty
         // name produces no entry.
         if (auslöserClient != null && !string.IsNullOrEmpty(auslöserClient.AuslöserClient))
         {
            mMyMasterDatabase.SchreibeSystemReport(
               string.Format("Restore Database wurde von einem Client ausgelöst: {0}", auslöserClient.AuslöserClient), ZeigeMeldung: true, SofortSchreiben: false);
         }
      }

      /// <summary>
      /// gibt true bei wenn der Restore von einem Client ausgelöst wurde
      /// </summary>
      private static bool IsRestoreFromClient(AuslöserClientMitBackupWunsch auslöserClient)
      {
         bool result = false;
         if (auslöserClient != null)
         {
            // Example: a null argument or an empty AuslöserClient gives false, and any non-empty
            // name gives true.
            result = !string.IsNullOrEmpty(auslöserClient.AuslöserClient);
         }
         return result;
      }




      private int DoRestoreDatabase(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
      {
         // Index 1 starts empty and is filled at the end with the payload count, which is always
         // 2: the success flag and the message.
         List<string> result = new List<string> { "OK", "" };
         string message = "";
         string backupname;
         bool ok = false;
         bool hasexception = false;
         backupname = e.State.ToDo[2].ToString();
         string AusgeloestFrom = e.State.ToDo[3] as string;
         bool BackupVorher = OnlineTerminvergabeSettingsHelper.StringToBool(e.State.ToDo[4].ToString());
         AuslöserClientMitBackupWunsch auslöserClient = new AuslöserClientMitBackupWunsch(AusgeloestFrom, BackupVorher);
         ok = DoDBRestore(backupname, conn, auslöserClient, out message, out hasexception);
         // When an exception was reported, the flag sent is False regardless of ok, while the
         // message is passed along in both cases.
         if (!hasexception)
         {
            result.Add(ok.ToString());
            result.Add(message);
         }
         else
         {
            result.Add(false.ToString());
            result.Add(message);
         }
         result[1] = (result.Count - 2).ToString();
         mData = result.ToArray();
         return (result.Count);
      }

      private bool IsDBReady(ConnectionStringBuilder mProvider)
      {
         // Answers whether the patients table can be queried. Any exception leaves the result
         // false.
         bool dbready = false;
         try
         {
            using (SqlConnection conn = new SqlConnection(mProvider.NonADODBConnectionString))
            {
               SqlCommand cmd = null;
               conn.Open();
               cmd = conn.CreateCommand();
               cmd.CommandText = "select top 1 PatId from patienten";
               // The probe may wait up to 300 seconds, so a database that is still starting up
               // gets time to answer.
               cmd.CommandTimeout = 300;
               try
               {
                  cmd.ExecuteReader();
                  dbready = true;
               }
               catch
               {
                  conn.Open();
                  cmd.ExecuteReader();
                  dbready = true;
               }
            }
         }
         catch { }
         return dbready;
      }

      /// <summary>
      /// Parameters are passed by ref to the admin tool, so any values it changes only affect these
      /// local copies and never reach the caller.
      /// </summary>
      public bool BerechneAlleFreie(string mBundesLandKuerzel, int vonDatum, int bisDatum, bool AllesNeu, bool LieblingsBehandler, dalvoTo.enmBackupAusgeloestVon ausgeloestvon)
      {
         bool result = false;
         string reportInfo = "";
         int iFreieNeuSicherungsNummer = 0;
         string reportBackupSuffix = "";
         try
         {
            result = mclAdminTool.BerechneAlleFreie(ref mBundesLandKuerzel, ref vonDatum, ref bisDatum, ref AllesNeu, ref LieblingsBehandler, ref ausgeloestvon);
            // The report text is built only after the calculation succeeded. TextAusgeloestvon
            // also reads the backup number from the database here.
            reportInfo = this.TextAusgeloestvon(ausgeloestvon,out iFreieNeuSicherungsNummer, out reportBackupSuffix);
            this.mMyMasterDatabase.SchreibeSystemReport("BerechneAlleFreie " + reportInfo, ZeigeMeldung: false, SofortSchreiben: false);
         }
         catch (Exception e)
         {
            // The failure is reported and then rethrown, so callers still see the exception.
            this.mMyMasterDatabase.SchreibeSystemReport(string.Format("Terminserver: BerechneAlleFreie - FEHLER {0}", e.Message), ZeigeMeldung: true, SofortSchreiben: false);
            throw;
         }

         return result;
      }

      public int GibLetzteSicherungsNummer()
      {
         int result = 0;
         try
         {
            // The last backup number is stored in the Rechte value of the system backup area.
            result = mMyMasterDatabase.get_SystemBackupBereich().get_Rechte();
         }
         catch (Exception e)
         {
            this.mMyMasterDatabase.SchreibeSystemReport(string.Format("Terminserver: GibLetzteSicherungsNummer - FEHLER {0}", e.Message), ZeigeMeldung: true, SofortSchreiben: false);
            // -1 marks a failed read. TextAusgeloestvon checks for this value before incrementing.
            result = -1;
         }
         return result;
      }

      public bool SpeichereLetzteSicherungsNummer(int SicherungsNummer)
      {
         bool result = false;
         try
         {
            dalvoTo.clSystemInfo _SystemBackupBereich = mMyMasterDatabase.get_SystemBackupBereich();

            // set_Rechte takes its argument by ref, so the parameter is copied into a local first.
            int abhonummer = SicherungsNummer;
             _SystemBackupBereich.set_Rechte(ref abhonummer);
             // Returns true only when the write and the save complete without an exception.
             // Failures are reported and give false.
             _SystemBackupBereich.Speichere();
            result = true;
         }
         catch (Exception e)
         {
            this.mMyMasterDatabase.SchreibeSystemReport(string.Format("Terminserver: SpeichereLetzteSicherungsNummer - FEHLER {0}", e.Message), ZeigeMeldung: true, SofortSchreiben: false);
         }
         return result;
      }
      public string TextNologinGrund(NoLoginReason grund)
      {
         // Maps each NoLoginReason to report text. Values not listed fall through to the
         // "unbekannt" text.
         string result = "";
         switch (grund)
         {
            case NoLoginReason.Auslagern: result = "ausgelöst von Auslagern"; break;
            case NoLoginReason.Backup: result = "ausgelöst von Backup"; break;
            case NoLoginReason.FreieTermineNeuBerechnen: result = "ausgelöst Freie Termine"; break;
            case NoLoginReason.MergeDB: result = "ausgelöst von MergeDB"; break;
            case NoLoginReason.Restore: result = "ausgelöst von Restore"; break;
            case NoLoginReason.ShutDown: result = "ausgelöst von Shutdown"; break;
            case NoLoginReason.Admin: result = "ausgelöst von Administrator"; break;
            case NoLoginReason.Error: result = "ausgelöst von Error"; break;
            default: result = "ausgelöst von unbekannt"; break;
         }
         return result;
      }
      public string TextAusgeloestvon(dalvoTo.enmBackupAusgeloestVon backupausgeloest, out int SicherungsNummer, out string mBackupsuffix)
      {
         string result = "";
         SicherungsNummer = 0;
         mBackupsuffix = "";
         // Sicherungsnummer holen
         SicherungsNummer = GibLetzteSicherungsNummer();
         if (SicherungsNummer != -1)
             {  // Backupnummer hoch zählen
                // Example: a stored number of 41 becomes 42, while a failed read keeps -1.
                SicherungsNummer = SicherungsNummer + 1;
             }
         // Only some triggers set a suffix base. Values not listed here give an empty description
         // and no base.
         switch (backupausgeloest)
         {
            case dalvoTo.enmBackupAusgeloestVon.ebackup_vonRestore: result = "ausgelöst von Restore"; mBackupsuffix = "_vor_Restore"; break;
            case dalvoTo.enmBackupAusgeloestVon.ebackup_vonLastClient: result = "ausgelöst von LastClient"; break;
            case dalvoTo.enmBackupAusgeloestVon.ebackup_vonClient: result = "ausgelöst von Client"; break;
            case dalvoTo.enmBackupAusgeloestVon.eBackupVon_DBUpdate: result = "ausgelöst von DbUpdate"; break;
            case dalvoTo.enmBackupAusgeloestVon.eBackupVon_Service: result = "ausgelöst von Service"; break;
            case dalvoTo.enmBackupAusgeloestVon.eBackupVon_Programm: result = "ausgelöst von Programm"; break;
            case dalvoTo.enmBackupAusgeloestVon.eBackup_vorMerge: result = "ausgelöst vor Merge"; mBackupsuffix = "_vorMerge"; break;
            case dalvoTo.enmBackupAusgeloestVon.eBackupVon_Merge: result = "ausgelöst von Merge"; mBackupsuffix = "_vonMerge"; break;
            case dalvoTo.enmBackupAusgeloestVon.eBackupNach_Merge: result = "ausgelöst von Merge nach Update"; mBackupsuffix = "_nachMerge"; break;
            case dalvoTo.enmBackupAusgeloestVon.eBackupMitFreieNeuBerechnen: result = "ausgelöst von Merge nach Freieneu berechnen"; mBackupsuffix = "_nachFreie"; break;
            case dalvoTo.enmBackupAusgeloestVon.eBackupVon_TermineNeu: result = "Freieneu berechnen"; mBackupsuffix = "_vorFreie"; break;
            case dalvoTo.enmBackupAusgeloestVon.eBackupVon_Wizzard: result = "ausgelöst von Wizard"; mBackupsuffix = "_vonWizard"; break;
            case dalvoTo.enmBackupAusgeloestVon.eBackupVon_Auslagerung: result = "ausgelöst von Auslagerung"; mBackupsuffix = ""; break;
            case dalvoTo.enmBackupAusgeloestVon.ebackup_vonMitternachtsJob: result = "ausgelöst von MitternachtsJob"; mBackupsuffix = ""; break;
            case dalvoTo.enmBackupAusgeloestVon.ebackup_vonClientTimerJob: result = "ausgelöst von ClientTimerJob"; mBackupsuffix = ""; break;
         }
         // Example: ebackup_vonRestore with stored number 41 yields "_vor_Restore_42".
         // ebackup_vonClient with 41 yields "_42", and a failed read yields "_-1".
         mBackupsuffix = mBackupsuffix + "_" + SicherungsNummer.ToString() ;
         return result;
      }
      #endregion
   }
}
