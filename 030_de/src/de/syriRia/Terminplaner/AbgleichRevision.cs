/*
 * Brings an existing SQL Server database schema up to date one step at a time. Each public method
 * compares the stored revision or version with its own threshold, and only when the database is
 * older does it open a new connection and run a T-SQL script that creates tables or adds columns.
 * The scripts check INFORMATION_SCHEMA.TABLES or COL_LENGTH before each change, so running a step
 * again against a database that already has the objects does nothing. Every method returns true
 * when nothing was needed or the script completed, and false after an exception, which is logged
 * through Verboser and written as a system report via the passed claaTerminvergabe object. The
 * methods share only constants and helpers, so nothing here enforces the order in which they are
 * called.
 */
namespace de.syriRia.Terminplaner
{
    using de.syriRia.Diagnostics;
    using System;

    /// <summary>
    /// Static holder for the upgrade steps; each step is self-contained, with its own connection,
    /// threshold check and error reporting.
    /// </summary>
    public static class AbgleichRevision
    {
        /// <summary>
        /// Four-part version threshold for AbgleichRevS3GDT, compared numerically by
        /// IsDbVersionLower rather than as text.
        /// </summary>
        const string VersionS3Gdt = "3.20.0.64";
        const string VersionViomedi = "3.20.0.81";

        /// <summary>
        /// Creates EMailSettings and SettingsArten for databases whose revision is below 195;
        /// unlike the later steps this threshold is a literal, not a Revision member.
        /// </summary>
        public static bool AbgleichRev195If(int oldRevision, ConnectionStringBuilder providerString, dalvoTo.claaTerminvergabe myMasterDatabase)
        {
            // Starts as true so that a database already at revision 195 or higher reports success
            // without touching the server.
            bool ok = true;
            try
            {
               
   
                // Example: oldRevision 194 runs the script; 195 or above skips it and returns
                // true.
                if (oldRevision < 195)
                {
                    // Stays false until ExecuteNonQuery has returned, so only a completed script
                    // yields true.
                    ok = false;
                    // NonADODBConnectionString is the form SqlConnection accepts; the using blocks
                    // close the connection and command even when the script throws.
                    using (System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(providerString.NonADODBConnectionString))
                    {
                        sqlConnection.Open();
                        // Each IF guards only the single CREATE TABLE that follows it, so an
                        // existing table of that name is left unchanged and the batch still
                        // succeeds.
                        using (System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("SET ANSI_NULLS ON\r\nSET QUOTED_IDENTIFIER ON\r\nIF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES where TABLE_NAME='EMailSettings'))\r\nCREATE TABLE [dbo].[EMailSettings](\r\n[ID] [int] IDENTITY(1,1) NOT NULL,\r\n[SettingsArt] [int] NOT NULL,\r\n[RechnerName] [nvarchar](256) NULL,\r\n[EMailAddresse] [nvarchar](256) NOT NULL,\r\n[EMailPasswort] [nvarchar](256) NOT NULL,\r\n[SMTPHost] [nvarchar](256) NOT NULL,\r\n[SMTPServerPort] [int] NOT NULL,\r\n[SichereVerbindung] [bit] NOT NULL,\r\n[TimeoutInSekunden] [int] NULL,\r\n[AnzahlICalInfos] [int] NULL,)\r\nSET ANSI_NULLS ON\r\nSET QUOTED_IDENTIFIER ON\r\nIF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES where TABLE_NAME='SettingsArten'))\r\nCREATE TABLE [dbo].[SettingsArten](\r\n[ID] [int] IDENTITY(1,1) NOT NULL,\r\n[SettingsName] [nvarchar](256) NOT NULL,\r\n[IstGlobal] [bit] NULL,)", sqlConnection))
                            sqlCommand.ExecuteNonQuery();
                    }
                    // Reached only if both the open and the script succeeded; any exception jumps
                    // to the catch with ok false.
                    ok = true;
                }
            }
            catch (Exception exception)
            {
                // Every exception inside the try ends here, including connection failures and SQL
                // errors, and the method returns false instead of rethrowing.
                ok = false;
                Verboser.WriteLineError(exception);
                // The report carries only the exception message, not the stack trace, unlike the
                // steps from TerMed onwards.
                string report = string.Format("Exception in AbgleichRev195If: {0}", exception.Message);
                // Locals are needed because SchreibeSystemReport takes all three arguments by ref.
                bool newSystemReport = true;
                bool writeMVZSystemReport = false;
                myMasterDatabase.SchreibeSystemReport(ref report, ref newSystemReport, ref writeMVZSystemReport);

            }
            

            return ok;
        }
        /// <summary>
        /// Creates the Belegungneu table and adds DatenbankName and SQLConnectionString to Praxis
        /// when oldRevision is below Revision.MVZAldanor (223).
        /// </summary>
        public static bool AbgleichRevMVZAldanor(int oldRevision, ConnectionStringBuilder providerString, dalvoTo.claaTerminvergabe myMasterDatabase)
        {
            bool ok = true;
            try
            {
                

                // The enum is cast to int for the comparison; for example, oldRevision 222 runs
                // the script and 223 skips it.
                if (oldRevision < (int)Revision.MVZAldanor)
                {
                    ok = false;
                    using (System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(providerString.NonADODBConnectionString))
                    {
                        sqlConnection.Open();
                        // COL_LENGTH returns NULL when the column or the table is missing, so each
                        // ALTER runs only once; if Praxis itself does not exist, the ALTER fails
                        // and the catch returns false.
                        using (System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("IF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES where TABLE_NAME='Belegungneu'))\r\nbegin\r\nSET ANSI_NULLS ON\r\nSET QUOTED_IDENTIFIER ON\r\nCREATE TABLE [dbo].[Belegungneu](\r\n[Datum] [int] NULL,\r\n[MakroJoinId] [int] NULL,\r\n[MethodenId] [int] NULL,\r\n[PersonenId] [int] NULL,\r\n[RaumId] [int] NULL,\r\n[GeraeteId] [int] NULL,\r\n[Rang] [int] NULL,\r\n[AnzahlMethodenFrei] [int] NULL,\r\n[Belegung] [nchar](1440) NULL,\r\n[AktuelleDauerderMethode] [int] NULL,\r\n[LfdNummer] [int] NULL,\r\n) ON [PRIMARY]\r\nend\r\n" +
                                                                                          "IF COL_LENGTH('Praxis','DatenbankName') IS NULL\r\nalter table [Praxis] add [DatenbankName] nvarchar(64) null\r\n" +
                                                                                          "IF COL_LENGTH('Praxis','SQLConnectionString') IS NULL\r\nalter table [Praxis] add [SQLConnectionString] nvarchar(256) null", sqlConnection))
                        {
                            sqlCommand.ExecuteNonQuery();
                            // Set inside the command block right after execution, with the same
                            // effect as setting it after the using blocks in the other steps.
                            ok = true;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                ok = false;
                Verboser.WriteLineError(exception);
                string report = string.Format("Exception in AbgleichRevMVZEMailIf: {0}", exception.Message);
                bool newSystemReport = true;
                bool writeMVZSystemReport = false;
                myMasterDatabase.SchreibeSystemReport(ref report, ref newSystemReport, ref writeMVZSystemReport);

            }
            return ok;
        }

        /// <summary>
        /// Creates TerminlandSettings, OnlineTerminvergabeSettings and TerminlandTermine when
        /// oldRevision is below Revision.PriveRel (230).
        /// </summary>
        public static bool AbgleichRevPriveRelIf(int oldRevision, ConnectionStringBuilder providerString, dalvoTo.claaTerminvergabe myMasterDatabase)
        {
            bool ok = true;
            try
            {
                

                // Example: a database at revision 225 has already passed MVZAldanor (223) but
                // still gets these tables.
                if (oldRevision < (int)Revision.PriveRel)
                {
                    ok = false;
                    using (System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(providerString.NonADODBConnectionString))
                    {
                        sqlConnection.Open();
                        // Each CREATE sits in its own begin/end block behind a NOT EXISTS check,
                        // so a partly upgraded database only receives the missing tables.
                        using (System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("SET ANSI_NULLS ON\r\nSET QUOTED_IDENTIFIER ON" +
                                                                                            "\r\nIF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES where TABLE_NAME='TerminlandSettings'))" +
                                                                                            "\r\nbegin\r\nCREATE TABLE [dbo].[TerminlandSettings](\r\n[ID] [int] IDENTITY(1,1) NOT NULL,\r\n[SettingsArt] [int] NOT NULL,\r\n[RechnerName] [nvarchar](256) NULL,\r\n[DownloadPath] [nvarchar](256) NOT NULL,\r\n[UploadPath] [nvarchar](256) NOT NULL,\r\n[TimeOutSeconds] [int],\r\n[Log] [bit],\r\n[FilePrefix] [nvarchar](16) NOT NULL,\r\n[AblagePath] [nvarchar](256) NOT NULL,\r\n[SlowSync] [bit],\r\n[Systemname] [nvarchar](32),\r\n[PatIdentKriterium] [int],\r\nCONSTRAINT [TerminlandSettings$PrimaryKey] PRIMARY KEY CLUSTERED(\r\n[ID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]\r\nend\r\n" +
                                                                                            "\r\nIF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES where TABLE_NAME='OnlineTerminvergabeSettings'))" +
                                                                                            "\r\nbegin\r\nCREATE TABLE [dbo].[OnlineTerminvergabeSettings](\r\n[ID] [int] IDENTITY(1,1) NOT NULL,\r\n[SettingsArt] [int] NOT NULL,\r\n[RechnerName] [nvarchar](256) NULL,\r\n[OnlineTerminModus] [nvarchar](16),\r\n[OnlineTerminManuell] [bit],\r\n[OnlineTerminZeitDifferenz] [int],\r\n[OnlineTerminBelegungWochen] [int],\r\n[OnlineTermineAutomatischBelegen] [bit],\r\n[SynchronisierungsIntervallMinuten] [int],\r\nCONSTRAINT [OnlineTerminvergabeSettings$PrimaryKey] PRIMARY KEY CLUSTERED(\r\n[ID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]\r\nend\r\n" +
                                                                                            "\r\nIF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES where TABLE_NAME='TerminlandTermine'))" +
                                                                                            "\r\nbegin\r\nSET ANSI_NULLS ON\r\nSET QUOTED_IDENTIFIER ON\r\nCREATE TABLE [dbo].[TerminlandTermine](\r\n[ID] [int] IDENTITY(1,1) NOT NULL,\r\n[TerminlandID] [nvarchar](64) NOT NULL,\r\n[Data] [xml] NOT NULL,\r\n[Datum] [int],\r\n[OnlineMethodeID] [nvarchar](64),\r\n[OnlineBehandlerID] [nvarchar](64),\r\n[MEDorganizerMethodeID] [int],\r\n[MEDorganizerBehandlerID] [int],\r\n[MEDorganizerTerminID] [int] NULL,\r\n[StatusTL] [nvarchar](256) NOT NULL,\r\n[StatusMO] [nvarchar](256) NOT NULL,\r\n[Created] [datetime] NULL,\r\n[LastUpdate] [datetime] NULL\r\n) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]\r\nend\r\n", sqlConnection))
                            sqlCommand.ExecuteNonQuery();
                    }
                    ok = true;
                }
            }
            catch (Exception exception)
            {
                ok = false;
                Verboser.WriteLineError(exception);
                string report = string.Format("Exception in AbgleichRevPriveRelIf: {0}", exception.Message);
                bool newSystemReport = true;
                bool writeMVZSystemReport = false;
                myMasterDatabase.SchreibeSystemReport(ref report, ref newSystemReport, ref writeMVZSystemReport);

            }
            return ok;
        }

        /// <summary>
        /// Creates SMSSettings and SMSHistory and adds the SMS and e-mail flag columns to Patienten
        /// and BelTermineMaster when oldRevision is below Revision.SMS (263).
        /// </summary>
        public static bool AbgleichRevSMSIf(int oldRevision, ConnectionStringBuilder providerString, dalvoTo.claaTerminvergabe myMasterDatabase)
        {
            bool ok = true;
            try
            {
                
                // Example: oldRevision 250 runs this step, while 263 or above skips it.
                if (oldRevision < (int)Revision.SMS)
                {
                    ok = false;
                    using (System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(providerString.NonADODBConnectionString))
                    {
                        sqlConnection.Open();
                        // The three ALTERs are each guarded by COL_LENGTH, so they only add
                        // missing columns; they depend on Patienten and BelTermineMaster already
                        // existing, otherwise the batch fails into the catch.
                        using (System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("SET ANSI_NULLS ON" +
                                                                                "\r\nSET QUOTED_IDENTIFIER ON" +
                                                                                "\r\nIF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES where TABLE_NAME='SMSSettings'))" +
                                                                                "\r\nbegin" +
                                                                                "\r\nCREATE TABLE [dbo].[SMSSettings](" +
                                                                                "\r\n[ID] [int] IDENTITY(1,1) NOT NULL," +
                                                                                "\r\n[SettingsArt] [int] NOT NULL," +
                                                                                "\r\n[RechnerName] [nvarchar](256) NULL," +
                                                                                "\r\n[TerminErinnerungsSMSVersenden] [bit] NOT NULL," +
                                                                                "\r\n[NurManuell] [bit] NOT NULL," +
                                                                                "\r\n[TageVorTermin] [int] NOT NULL," +
                                                                                "\r\n[VersendeZeitpunkt] [nvarchar](16) NOT NULL," +
                                                                                "\r\nCONSTRAINT [SMSSettings$PrimaryKey] PRIMARY KEY CLUSTERED(" +
                                                                                "\r\n[ID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]" +
                                                                                "\r\nend" +
                                                                                "\r\nSET ANSI_NULLS ON" +
                                                                                "\r\nSET QUOTED_IDENTIFIER ON" +
                                                                                "\r\nIF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES where TABLE_NAME='SMSHistory'))" +
                                                                                "\r\nbegin" +
                                                                                "\r\nCREATE TABLE [dbo].[SMSHistory](" +
                                                                                "\r\n[ID] [int] IDENTITY(1,1) NOT NULL," +
                                                                                "\r\n[Datum] [int] NOT NULL," +
                                                                                "\r\n[PatID] [int] NOT NULL," +
                                                                                "\r\n[PatIDExtern] [int] NOT NULL," +
                                                                                "\r\n[BelegteTermineID] [int] NOT NULL," +
                                                                                "\r\n[TerminDatum] [int] NOT NULL," +
                                                                                "\r\n[TerminUhrzeit] [int] NOT NULL," +
                                                                                "\r\n[Mobilnummer] [nvarchar](256) NOT NULL," +
                                                                                "\r\n[Status] [nvarchar](256) NOT NULL," +
                                                                                "\r\n[Bemerkung] [nvarchar](256) NOT NULL," +
                                                                                "\r\n[AnzahlZeichen] int NOT NULL," +
                                                                                "\r\nCONSTRAINT [SMSHistory$PrimaryKey] PRIMARY KEY CLUSTERED(" +
                                                                                "\r\n[ID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]" +
                                                                                "\r\nend" +
                                                                                "\r\nIF COL_LENGTH('Patienten','KeineSMSVersenden') IS NULL" +
                                                                                "\r\nalter table [Patienten] add [KeineSMSVersenden] bit null" +
                                                                                "\r\nIF COL_LENGTH('BelTermineMaster','SMSVersendet') IS NULL" +
                                                                                "\r\nalter table [BelTermineMaster] add [SMSVersendet] int null" +
                                                                                "\r\nIF COL_LENGTH('BelTermineMaster','EMailVersendet') IS NULL" +
                                                                                "\r\nalter table [BelTermineMaster] add [EMailVersendet] int null" +
                                                                                "\r\n", sqlConnection))
                            sqlCommand.ExecuteNonQuery();
                    }
                    ok = true;
                }
            }
            catch (Exception exception)
            {
                ok = false;
                Verboser.WriteLineError(exception);
                // The report text names the PriveRel step, so an SMS failure appears under that
                // name in the reports.
                string report = string.Format("Exception in AbgleichRevPriveRelIf: {0}", exception.Message);
                bool newSystemReport = true;
                bool writeMVZSystemReport = false;
                myMasterDatabase.SchreibeSystemReport(ref report, ref newSystemReport, ref writeMVZSystemReport);

            }
            return ok;
        }

        /// <summary>
        /// Creates TerMedSyncSettings when oldRevision is below Revision.TerMed (280).
        /// </summary>
        public static bool AbgleichRevTerMedIf(int oldRevision, ConnectionStringBuilder providerString, dalvoTo.claaTerminvergabe myMasterDatabase)
        {
            bool ok = true;
            try
            {
                
                // Example: oldRevision 279 runs the script; 280 skips it.
                if (oldRevision < (int)Revision.TerMed)
                {
                    ok = false;
                    using (System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(providerString.NonADODBConnectionString))
                    {
                        sqlConnection.Open();
                        // A single table guarded by NOT EXISTS, so repeating the step on an
                        // upgraded database does nothing.
                        using (System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("SET ANSI_NULLS ON\r\nSET QUOTED_IDENTIFIER ON\r\nIF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES where TABLE_NAME='TerMedSyncSettings'))\r\nbegin\r\nCREATE TABLE [dbo].[TerMedSyncSettings](\r\n[ID] [int] IDENTITY(1,1) NOT NULL,\r\n[ArztIdTerMed] [int] NOT NULL,\r\n[SyncToken] [nvarchar](256) NOT NULL,\r\n[SyncTokenVorFreieZeiten] [nvarchar](256) NOT NULL,\r\n[FreiezeitenUebermitteltBis] [int] NULL,\r\n[FreieZeitenZuletztUebermitteltAm] [int] NULL,\r\nCONSTRAINT [TerMedSyncSettings$PrimaryKey] PRIMARY KEY CLUSTERED(\r\n[ID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]\r\nend\r\n", sqlConnection))
                            sqlCommand.ExecuteNonQuery();
                    }
                    ok = true;
                }
            }
            catch (Exception exception)
            {
                ok = false;
                Verboser.WriteLineError(exception);
                // From this step on, the report uses exception.ToString(), which includes the
                // exception type and stack trace, not just the message.
                string report = exception.ToString();
                bool newSystemReport = true;
                bool writeMVZSystemReport = false;
                myMasterDatabase.SchreibeSystemReport(ref report, ref newSystemReport, ref writeMVZSystemReport);

            }
            return ok;
        }

        /// <summary>
        /// Adds the TelefonNotiz column to Patienten when oldRevision is below Revision.Rev290
        /// (290).
        /// </summary>
        public static bool AbgleichRev290(int oldRevision, ConnectionStringBuilder providerString, dalvoTo.claaTerminvergabe myMasterDatabase)
        {
            bool ok = true;
            try
            {

                // Example: oldRevision 289 adds the column, and 290 leaves the table unchanged.
                if (oldRevision < (int)Revision.Rev290)
                {
                    ok = false;
                    using (System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(providerString.NonADODBConnectionString))
                    {
                        sqlConnection.Open();
                        // The begin/end only groups the statements; the COL_LENGTH check is what
                        // keeps the ALTER from failing on a table that already has the column.
                        using (System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("begin\r\nSET ANSI_NULLS ON\r\nSET QUOTED_IDENTIFIER ON\r\nIF COL_LENGTH('Patienten','TelefonNotiz') IS NULL\r\nalter table [Patienten] add [TelefonNotiz] [nvarchar](512) null\r\nend\r\n", sqlConnection))
                            sqlCommand.ExecuteNonQuery();
                    }
                    ok = true;
                }
            }
            catch (Exception exception)
            {
                ok = false;
                Verboser.WriteLineError(exception);
                string report = exception.ToString();
                bool newSystemReport = true;
                bool writeMVZSystemReport = false;
                myMasterDatabase.SchreibeSystemReport(ref report, ref newSystemReport, ref writeMVZSystemReport);

            }
            return ok;
        }

        /// <summary>
        /// Creates Wartezimmer and RaumWartezimmer and adds four call and check-in columns to
        /// BelTermineMaster when oldRevision is below Revision.RevOptimierungWartezimmer (441); the
        /// connection comes from providerString, but the scripts switch to the database named in
        /// dbProvider.
        /// </summary>
        public static bool AbgleichRevOptimierungWartezimmer(int oldRevision, ConnectionStringBuilder providerString, dalvoTo.claaTerminvergabe myMasterDatabase, ConnectionStringBuilder dbProvider)
        {
            bool ok = true;
            try
            {

                // Example: oldRevision 440 runs all three commands; 441 or above runs none.
                if (oldRevision < (int)Revision.RevOptimierungWartezimmer)
                {
                    ok = false;
                    // All three commands share this one connection and run one after another
                    // without a transaction, so a failure in a later command leaves the earlier
                    // tables in place; the NOT EXISTS checks let a rerun skip them.
                    using (System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(providerString.NonADODBConnectionString))
                    {
                        sqlConnection.Open();
                        // USE changes the database context of the connection itself, so it also
                        // applies to later commands on this connection, including the third one,
                        // which has no USE of its own.
                        using (System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(
                            $"USE[{QuoteIdentifier(dbProvider.DatabaseName)}]\r\n" +
                            $"SET ANSI_NULLS ON\r\n" +
                            $"SET QUOTED_IDENTIFIER ON\r\n" +
                            $"IF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES where TABLE_NAME='Wartezimmer'))\r\n" +
                            $"begin\r\n" +
                            $"CREATE TABLE [dbo].[Wartezimmer](\r\n" +
                            $"[WartezimmerId] [int] IDENTITY(1,1) NOT NULL,\r\n" +
                            $"[Name] [nvarchar](256) NOT NULL,\r\n" +
                            $"[Beschreibung] [nvarchar](512) NOT NULL,\r\n" +
                            $"CONSTRAINT [PK_Wartezimmer] PRIMARY KEY CLUSTERED \r\n" +
                            $"(\r\n" +
                            $"\t[WartezimmerId] ASC\r\n" +
                            $")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]\r\n" +
                            $") ON [PRIMARY]\r\n" +
                            $"SET ANSI_NULLS ON\r\n" +
                            $"SET QUOTED_IDENTIFIER ON\r\n" +
                            $"end\r\n" , 
                            sqlConnection))
                            sqlCmd.ExecuteNonQuery();

                        // Must run after the Wartezimmer command, because its foreign key
                        // references Wartezimmer; it also needs an existing Raeume table,
                        // otherwise the ALTER fails and the method returns false.
                        using (System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand(
                            $"USE[{QuoteIdentifier(dbProvider.DatabaseName)}]\r\n" +
                            $"SET ANSI_NULLS ON\r\n" +
                            $"SET QUOTED_IDENTIFIER ON\r\n" +
                            $"IF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES where TABLE_NAME='RaumWartezimmer'))\r\n" +
                            $"begin\r\n" +
                            $"CREATE TABLE [dbo].[RaumWartezimmer](\r\n" +
                            $"[RaumWartezimmerId] [int] IDENTITY(1,1) NOT NULL,\r\n" +
                            $"[RaumId] [int] NOT NULL,\r\n" +
                            $"[WartezimmerId] [int] NOT NULL,\r\n" +
                            $"[Beschreibung] [nvarchar](512) NULL,\r\n" +
                            $"CONSTRAINT [PK_RaumWartezimmer] PRIMARY KEY CLUSTERED \r\n" +
                            $"(\r\n" +
                            $"\t[RaumWartezimmerId] ASC\r\n" +
	                        $")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]\r\n" +
                            $") ON [PRIMARY]\r\n" +
                            $"ALTER TABLE [dbo].[RaumWartezimmer]  WITH CHECK ADD  CONSTRAINT [FK_RaumWartezimmer_Raeume] FOREIGN KEY([RaumId])\r\n" +
                            $"REFERENCES [dbo].[Raeume] ([RaumId])\r\n" +
                            $"ALTER TABLE [dbo].[RaumWartezimmer] CHECK CONSTRAINT [FK_RaumWartezimmer_Raeume]\r\n" +
                            $"ALTER TABLE [dbo].[RaumWartezimmer]  WITH CHECK ADD  CONSTRAINT [FK_RaumWartezimmer_Wartezimmer] FOREIGN KEY([WartezimmerId])\r\n" +
                            $"REFERENCES [dbo].[Wartezimmer] ([WartezimmerId])\r\n" +
                            $"ALTER TABLE [dbo].[RaumWartezimmer] CHECK CONSTRAINT [FK_RaumWartezimmer_Wartezimmer]\r\n" +
                            $"end\r\n" ,
                            sqlConnection))
                            sqlCommand.ExecuteNonQuery();


                        // Runs in the database chosen by the earlier USE statements, because this
                        // command does not switch databases itself.
                        using (System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand(
                            "IF COL_LENGTH('BelTermineMaster','Aufgerufen') IS NULL\r\n" +
                            "alter table [BelTermineMaster] add [Aufgerufen] smallint null\r\n" +
                            "IF COL_LENGTH('BelTermineMaster','CheckInModus') IS NULL\r\n" +
                            "alter table [BelTermineMaster] add [CheckInModus] smallint null\r\n" +
                            "IF COL_LENGTH('BelTermineMaster','AufrufModus') IS NULL\r\n" +
                            "alter table [BelTermineMaster] add [AufrufModus] smallint null\r\n" +
                            "IF COL_LENGTH('BelTermineMaster','NotizETerminal') IS NULL\r\n" +
                            "alter table [BelTermineMaster] add [NotizETerminal] nvarchar(MAX) null\r\n" 
                            , sqlConnection))
                            sqlCommand.ExecuteNonQuery();
                    }
                    // Only reached after all three commands have succeeded.
                    ok = true;
                }
            }
            catch (Exception exception)
            {
                ok = false;
                Verboser.WriteLineError(exception);
                string report = exception.ToString();
                bool newSystemReport = true;
                bool writeMVZSystemReport = false;
                myMasterDatabase.SchreibeSystemReport(ref report, ref newSystemReport, ref writeMVZSystemReport);

            }
            return ok;


        }

        /// <summary>
        /// Creates SchnittstelleSettings when the stored version plus revision is below 3.20.0.64.
        /// Throws into the catch block (ok false) if dbVersion or dbRevision cannot be parsed.
        /// </summary>
        public static bool AbgleichRevS3GDT(string dbVersion, string dbRevision, ConnectionStringBuilder dbProvider, 
                                            dalvoTo.claaTerminvergabe myMasterDatabase)
        {
            bool ok = true;
            try
            {
                // IsDbVersionLower throws on version strings it cannot parse, and that exception
                // is handled by the catch below like a SQL error.
                if (IsDbVersionLower(dbVersion, dbRevision, VersionS3Gdt))
                {
                    ok = false;
                    using (System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(dbProvider.NonADODBConnectionString))
                    {
                        sqlConnection.Open();
                        // Table and column names are fixed literals inserted into the script
                        // through interpolation, and they also build the primary key name
                        // PK_SchnittstelleSettings.
                        string tableName = "SchnittstelleSettings";
                        string columnName = "SpeziellerKKTextBeiVerlegung";
                        // USE switches the connection to dbProvider.DatabaseName before the
                        // existence check, so the check and the CREATE both apply to that
                        // database.
                        using (System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(
                            $"USE[{QuoteIdentifier(dbProvider.DatabaseName)}]\r\n" +
                            $"SET ANSI_NULLS ON\r\n" +
                            $"SET QUOTED_IDENTIFIER ON\r\n" +
                            $"IF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES where TABLE_NAME='{tableName}'))\r\n" +
                            $"begin\r\n" +
                            $"CREATE TABLE [dbo].[{tableName}](\r\n" +
                            $"[Id] [int] IDENTITY(1,1) NOT NULL,\r\n" +
                            $"[{columnName}] [bit] NOT NULL,\r\n" +
                            $"CONSTRAINT [PK_{tableName}] PRIMARY KEY CLUSTERED \r\n" +
                            $"(\r\n" +
                            $"\t[Id] ASC\r\n" +
                            $")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]\r\n" +
                            $") ON [PRIMARY]\r\n" +
                            $"SET ANSI_NULLS ON\r\n" +
                            $"SET QUOTED_IDENTIFIER ON\r\n" +
                            $"end\r\n",
                            sqlConnection))
                            sqlCmd.ExecuteNonQuery();
                    }
                    ok = true;
                }
            }
            catch (Exception exception)
            {
                ok = false;
                Verboser.WriteLineError(exception);
                string report = exception.ToString();
                bool newSystemReport = true;
                bool writeMVZSystemReport = false;
                myMasterDatabase.SchreibeSystemReport(ref report, ref newSystemReport, ref writeMVZSystemReport);

            }
            return ok;
        }        

        public static bool AbgleichRevViomedi(string dbVersion, string dbRevision, 
                                             ConnectionStringBuilder dbProvider, dalvoTo.claaTerminvergabe myMasterDatabase)
        {
            bool ok = true;
            try
            {
                if (IsDbVersionLower(dbVersion, dbRevision, VersionViomedi))
                {
                    ok = false;
                    using (System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(dbProvider.NonADODBConnectionString))
                    {
                        sqlConnection.Open();
                        string tableName = "EMailHistory";
                        // There is no USE statement here, so the table is created in the database
                        // that the connection string opens.
                        using (System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(
                            $"SET ANSI_NULLS ON\r\n" +
                            $"SET QUOTED_IDENTIFIER ON\r\n" +
                            $"IF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES where TABLE_NAME='{tableName}'))\r\n" +
                            $"begin\r\n" +
                            $"CREATE TABLE [dbo].[{tableName}](\r\n" +
                            $"[ID] [int] IDENTITY(1,1) NOT NULL,\r\n" +
                            $"[BelegteTermineID] [int] NOT NULL,\r\n" +
                            $"[PatID] [int] NOT NULL,\r\n" +
                            $"[EMail] [nvarchar](256) NOT NULL,\r\n" +
                            $"[Datum] [int] NOT NULL,\r\n" +
                            $"[Uhrzeit] [int] NOT NULL,\r\n" +
                            $"CONSTRAINT [{tableName}$PrimaryKey] PRIMARY KEY CLUSTERED(\r\n" +
                            $"[ID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]\r\n" +
                            $"end\r\n", 
                            sqlConnection))
                            sqlCmd.ExecuteNonQuery();
                    }
                    ok = true;
                }
            }
            catch (Exception exception)
            {
                ok = false;
                Verboser.WriteLineError(exception);
                string report = exception.ToString();
                bool newSystemReport = true;
                bool writeMVZSystemReport = false;
                myMasterDatabase.SchreibeSystemReport(ref report, ref newSystemReport, ref writeMVZSystemReport);

            }
            return ok;
        }


        private static bool IsDbVersionLower(string dbVersion, string dbRevision, string maxVersion)
        {
            Version current = Version.Parse(dbVersion + ".0." + dbRevision);
            // The thresholds are the class constants, so this constructor parses known four-part
            // values.
            Version other = new Version(maxVersion);
            // Strictly lower, so a database at exactly the threshold is treated as already
            // upgraded.
            return (current < other);
        }

        /// <summary>
        /// Escapes a name for use inside square brackets in T-SQL by doubling every closing
        /// bracket, so a name containing "]" does not end the identifier early.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            // A null name gives null, which string interpolation turns into nothing, leaving an
            // empty bracket pair in the USE statement.
            return name?.Replace("]", "]]");
        }

        /// <summary>
        /// Revision numbers that the int-based steps compare against oldRevision; they increase in
        /// the order of the steps above.
        /// </summary>
        private enum Revision
        {
            MVZAldanor = 223,
            PriveRel = 230,
            SMS = 263,
            TerMed = 280,
            Rev290 = 290,
            RevOptimierungWartezimmer = 441
        }
    }



}
