/*
 * Builds SQL text for a workstation database's image, series, study and patient records, its user
 * accounts and its per-component configuration rows. Each protected override receives a DbCommand
 * from the WorkstationDataAccessAgent base class and only assigns its CommandText; none of them
 * opens a connection or runs the command. Values are spliced straight into the statement text
 * through FormatSql, which doubles single quotes in string arguments first. Null row fields become
 * an empty string, -1 or DateTime.MinValue, so every column in an INSERT gets a value. The query
 * builders join child tables up to Patients and add one WHERE or AND clause per supplied filter.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.Globalization;
using Leadtools.Medical.Workstation.DataAccessLayer;
using Leadtools.Dicom.Scu.Common;
using Workstation.DataAccessLayer.Example.Properties;

namespace Workstation.DataAccessLayer.Example
{
   /// <summary>
   /// Data access agent whose SQL uses bracketed identifiers and nested, parenthesized INNER JOIN
   /// chains; the connection settings go unchanged to the base class.
   /// </summary>
   public class MsAccessDataAccessAgent : WorkstationDataAccessAgent
   {
      /// <summary>
      /// No setup of its own; the connection string settings are handed to the base constructor as
      /// they are.
      /// </summary>
      public MsAccessDataAccessAgent(ConnectionStringSettings connection)
         : base(connection)
      {}

      /// <summary>
      /// Formats a SQL template like string.Format, but first doubles each single quote in any
      /// string argument so it stays inside its quoted literal. For example, "O'Brien" becomes
      /// "O''Brien" before it is placed into '{0}'. Arguments that are not strings, such as int or
      /// DateTime, pass through untouched and are rendered by string.Format.
      /// </summary>
      private static string FormatSql(string format, params object[] args)
      {
         // A separate array is filled so the caller's argument array is never modified.
         object[] escaped = new object[args.Length];

         for (int index = 0; index < args.Length; index++)
         {
            string text = args[index] as string;

            // A null argument is not a string, so it is copied as null, and string.Format renders
            // it as empty text.
            escaped[index] = (text != null) ? text.Replace("'", "''") : args[index];
         }

         // Placeholders with no matching argument make string.Format throw a FormatException, so
         // every template must be given as many arguments as its highest index needs.
         return string.Format(format, escaped);
      }

      /// <summary>
      /// Fills the Images INSERT for one row. The SOP instance and series UIDs are used as they
      /// are, while every other column falls back to a default when the row marks it null.
      /// </summary>
      protected override void InitializeImageInsertCommand(DbCommand imageInsertCommand, DicomInformation.ImagesRow image)
      {
         imageInsertCommand.CommandText = @"INSERT INTO [Images] ([SOPInstanceUID], [ImageNumber],
                                          [ReferencedFile], [TransferSyntax], [SOPClassUID], [StationName], 
                                          [SeriesInstanceUID], [ReceiveDate], [AETitle], [ThumbFile]) VALUES 
                                          ('{0}', {1}, '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}')";

         // The template text is reused as the format string, so each placeholder here must match
         // the argument order below one to one.
         imageInsertCommand.CommandText = FormatSql( imageInsertCommand.CommandText,
            image.SOPInstanceUID,
            image.IsImageNumberNull()? -1: image.ImageNumber,
            image.IsReferencedFileNull()? String.Empty: image.ReferencedFile,
            image.IsTransferSyntaxNull()? String.Empty: image.TransferSyntax,
            image.IsSOPClassUIDNull()? String.Empty: image.SOPClassUID,
            image.IsStationNameNull()? String.Empty: image.StationName,
            image.SeriesInstanceUID,
            image.IsReceiveDateNull()? DateTime.MinValue: image.ReceiveDate,
            image.IsAETitleNull()? String.Empty: image.AETitle,
            image.IsThumbFileNull()? String.Empty: image.ThumbFile);
      }

      /// <summary>
      /// Deletes the single Images row whose SOPInstanceUID equals the given value, after its
      /// quotes are escaped.
      /// </summary>
      protected override void InitializeImagesDeleteCommand(System.Data.Common.DbCommand imagesCommand, string sopInstanceUID)
      {
         imagesCommand.CommandText = "DELETE FROM Images ";
         // The WHERE clause is formatted separately, so only the UID passes through FormatSql and
         // the fixed table text is left alone.
         imagesCommand.CommandText += FormatSql(" WHERE SOPInstanceUID='{0}'", sopInstanceUID);
      }

      /// <summary>
      /// Fills the Patients INSERT. PatientID is required as it is, and the other ten columns use
      /// empty text or DateTime.MinValue when null.
      /// </summary>
      protected override void InitializePatientInsertCommand(DbCommand patientInsertCommand, DicomInformation.PatientsRow patient)
      {
         patientInsertCommand.CommandText = @"INSERT INTO [Patients] ([PatientID], [FamilyName], [GivenName], 
                                              [MiddleName], [NamePrefix], [NameSuffix], [BirthDate], [Sex], 
                                              [EthnicGroup], [Comments], [AETitle]) VALUES ( '{0}', '{1}', 
                                              '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}')";

         // All eleven placeholders are quoted, so even the birth date is sent as a quoted string.
         patientInsertCommand.CommandText = FormatSql( patientInsertCommand.CommandText,
            patient.PatientID,
            patient.IsFamilyNameNull()? String.Empty: patient.FamilyName,
            patient.IsGivenNameNull()? String.Empty: patient.GivenName,
            patient.IsMiddleNameNull()? String.Empty: patient.MiddleName,
            patient.IsNamePrefixNull()? String.Empty: patient.NamePrefix,
            patient.IsNameSuffixNull()? String.Empty: patient.NameSuffix,
            patient.IsBirthDateNull()? DateTime.MinValue: patient.BirthDate,
            patient.IsSexNull()? String.Empty: patient.Sex,
            patient.IsEthnicGroupNull()? String.Empty: patient.EthnicGroup,
            patient.IsCommentsNull()? String.Empty: patient.Comments,
            patient.IsAETitleNull()? String.Empty: patient.AETitle);
      }

      /// <summary>
      /// Deletes the Patients row with the given PatientID.
      /// </summary>
      protected override void InitializePatientsDeleteCommand(System.Data.Common.DbCommand patientsCommand, string patientID)
      {
         patientsCommand.CommandText = "DELETE FROM Patients ";
         patientsCommand.CommandText += FormatSql(" WHERE PatientID='{0}'", patientID);
      }

      /// <summary>
      /// Selects image columns, joining Images to Series, Studies and Patients so that filters on
      /// any of those levels can narrow the result. Each non-empty filter adds one clause, and
      /// whereAdded decides whether it starts with WHERE or AND.
      /// </summary>
      protected override void InitializeQueryImagesCommand(DbCommand queryCommand, FindQuery query)
      {
         // Access-style syntax needs the chained joins wrapped in nested parentheses.
         queryCommand.CommandText = @"SELECT Images.AETitle, Images.ImageNumber, Images.ReceiveDate, 
                                      Images.ReferencedFile, Images.SOPClassUID, Images.SOPInstanceUID, 
                                      Images.SeriesInstanceUID, Images.StationName, Images.ThumbFile, Images.TransferSyntax 
                                      FROM (((Images INNER JOIN
                                      Series ON Images.SeriesInstanceUID = Series.SeriesInstanceUID) INNER JOIN
                                      Studies ON Series.StudyInstanceUID = Studies.StudyInstanceUID) INNER JOIN
                                      Patients ON Studies.PatientID = Patients.PatientID) ";
         // Tracks whether a WHERE has already been written, so later filters are joined with AND
         // instead of opening a second WHERE.
         bool whereAdded = false;
         // Null and empty filters are both skipped. With no filters set at all, the query returns
         // every joined image row.
         if (!string.IsNullOrEmpty(query.SOPInstanceUID))
         {
            queryCommand.CommandText += FormatSql(" WHERE Images.SOPInstanceUID = '{0}'", query.SOPInstanceUID);
            whereAdded = true;
         }
         // Example: with no SOP UID, SeriesInstanceUID "1.2" and PatientId "P1", the text gains "
         // WHERE Series.SeriesInstanceUID = '1.2'" and then " AND Patients.PatientID = 'P1'".
         if (!string.IsNullOrEmpty(query.SeriesInstanceUID))
         {
            string seriesInstanceUID = FormatSql("Series.SeriesInstanceUID = '{0}'", query.SeriesInstanceUID);

            if (whereAdded)
            {
               seriesInstanceUID = " AND " + seriesInstanceUID;
            }
            else
            {
               seriesInstanceUID = " WHERE " + seriesInstanceUID;
            }
            queryCommand.CommandText += seriesInstanceUID;
            whereAdded = true;
         }
         if (!string.IsNullOrEmpty(query.StudyInstanceUID))
         {
            string studyInstanceUID = FormatSql("Studies.StudyInstanceUID = '{0}'", query.StudyInstanceUID);

            if (whereAdded)
            {
               studyInstanceUID = " AND " + studyInstanceUID;
            }
            else
            {
               studyInstanceUID = " WHERE " + studyInstanceUID;
            }
            queryCommand.CommandText += studyInstanceUID;
            whereAdded = true;
         }
         // The patient filter is the last clause, so whereAdded is not updated after it.
         if (!string.IsNullOrEmpty(query.PatientId))
         {
            string patientId = FormatSql("Patients.PatientID = '{0}'", query.PatientId);

            if (whereAdded)
            {
               patientId = " AND " + patientId;
            }
            else
            {
               patientId = " WHERE " + patientId;
            }
            queryCommand.CommandText += patientId;
         }
      }

      /// <summary>
      /// Selects patient columns from Patients alone. The only filter is PatientID, and an empty
      /// one returns all patients.
      /// </summary>
      protected override void InitializeQueryPatientsCommand(DbCommand queryCommand, FindQuery query)
      {
         queryCommand.CommandText = @"SELECT PatientID, FamilyName, GivenName, MiddleName, 
                                     NamePrefix, NameSuffix, BirthDate, Sex, EthnicGroup, 
                                     Comments, AETitle FROM Patients ";

         if (!string.IsNullOrEmpty(query.PatientId))
         {
            queryCommand.CommandText += FormatSql(" WHERE PatientID = '{0}'", query.PatientId);
         }
      }

      /// <summary>
      /// Selects series columns joined up through Studies to Patients, filtered by series UID,
      /// series number, study UID and patient ID in that order.
      /// </summary>
      protected override void InitializeQuerySeriesCommand(DbCommand queryCommand, FindQuery query)
      {
         queryCommand.CommandText = @"SELECT Series.AETitle, Series.InstitutionName, Series.Modality, 
                                      Series.ReceiveDate, Series.SeriesDate, Series.SeriesDescription, 
                                      Series.SeriesInstanceUID, Series.SeriesNumber, Series.StudyInstanceUID 
                                      FROM  ((Series INNER JOIN
                                      Studies ON Series.StudyInstanceUID = Studies.StudyInstanceUID) INNER JOIN
                                      Patients ON Studies.PatientID = Patients.PatientID) ";
         bool whereAdded = false;
         if (!string.IsNullOrEmpty(query.SeriesInstanceUID))
         {
            queryCommand.CommandText += FormatSql(" WHERE Series.SeriesInstanceUID = '{0}'", query.SeriesInstanceUID);
            whereAdded = true;
         }
         // SeriesNumber is nullable, so the filter applies only when it has a value. A value of 0
         // still counts as a filter.
         if (query.SeriesNumber.HasValue)
         {
            if (whereAdded)
            {
               // Plain string.Format is enough here because the number is not a string and has no
               // quotes to escape; it is written unquoted.
               queryCommand.CommandText += string.Format(" AND Series.SeriesNumber = {0}", query.SeriesNumber);
            }
            else
            {
               queryCommand.CommandText += string.Format(" WHERE Series.SeriesNumber = {0}", query.SeriesNumber);
            }
            whereAdded = true;
         }
         if (!string.IsNullOrEmpty(query.StudyInstanceUID))
         {
            string studyInstanceUID = FormatSql("Studies.StudyInstanceUID = '{0}'", query.StudyInstanceUID);

            if (whereAdded)
            {
               studyInstanceUID = " AND " + studyInstanceUID;
            }
            else
            {
               studyInstanceUID = " WHERE " + studyInstanceUID;
            }
            queryCommand.CommandText += studyInstanceUID;
            whereAdded = true;
         }
         if (!string.IsNullOrEmpty(query.PatientId))
         {
            string patientId = FormatSql("Patients.PatientID = '{0}'", query.PatientId);

            if (whereAdded)
            {
               patientId = " AND " + patientId;
            }
            else
            {
               patientId = " WHERE " + patientId;
            }
            queryCommand.CommandText += patientId;
         }
      }

      /// <summary>
      /// Selects study columns joined to Patients, filtered optionally by StudyInstanceUID and then
      /// by PatientID.
      /// </summary>
      protected override void InitializeQueryStudiesCommand(DbCommand queryCommand, FindQuery query)
      {
         queryCommand.CommandText = @" SELECT Studies.StudyInstanceUID, Studies.StudyDate, 
                                        Studies.AccessionNumber, Studies.StudyID, Studies.ReferDrFamilyName, 
                                        Studies.ReferDrGivenName, Studies.ReferDrMiddleName, Studies.ReferDrNamePrefix, 
                                        Studies.ReferDrNameSuffix, Studies.StudyDescription, Studies.AdminDiagDesc, 
                                        Studies.PatientAge, Studies.PatientSize, Studies.PatientWeight, 
                                        Studies.Occupation, Studies.AddPatientHistory, Studies.InterpAuth, 
                                        Studies.PatientID, Studies.AETitle FROM  (Studies INNER JOIN
                                        Patients ON Studies.PatientID = Patients.PatientID) ";
         // This starts false and the study filter comes first, so the AND branch inside that first
         // check can never be taken.
         bool whereAdded = false;

         // Example: StudyInstanceUID "9.8" with PatientId "A'1" gives " WHERE
         // Studies.StudyInstanceUID = '9.8' AND Patients.PatientID = 'A''1'".
         if (!string.IsNullOrEmpty(query.StudyInstanceUID))
         {
            string studyInstanceUID = FormatSql("Studies.StudyInstanceUID = '{0}'", query.StudyInstanceUID);

            if (whereAdded)
            {
               studyInstanceUID = " AND " + studyInstanceUID;
            }
            else
            {
               studyInstanceUID = " WHERE " + studyInstanceUID;
            }
            queryCommand.CommandText += studyInstanceUID;
            whereAdded = true;
         }
         if (!string.IsNullOrEmpty(query.PatientId))
         {
            string patientId = FormatSql("Patients.PatientID = '{0}'", query.PatientId);

            if (whereAdded)
            {
               patientId = " AND " + patientId;
            }
            else
            {
               patientId = " WHERE " + patientId;
            }
            queryCommand.CommandText += patientId;
         }
      }

      /// <summary>
      /// Deletes the Series row with the given SeriesInstanceUID.
      /// </summary>
      protected override void InitializeSeriesDeleteCommand(DbCommand seriesCommand, string seriesInstanceUID)
      {
         seriesCommand.CommandText = "DELETE FROM Series ";
         seriesCommand.CommandText += FormatSql(" WHERE SeriesInstanceUID='{0}'", seriesInstanceUID);
      }

      /// <summary>
      /// Fills the Series INSERT. SeriesNumber {2} is the only unquoted placeholder, and the two
      /// UIDs are used without null checks.
      /// </summary>
      protected override void InitializeSeriesInsertCommand(DbCommand seriesInsertCommand, DicomInformation.SeriesRow series)
      {
         seriesInsertCommand.CommandText = @"INSERT INTO [Series] ([SeriesInstanceUID], [Modality], [SeriesNumber], 
                                             [SeriesDate], [SeriesDescription], [InstitutionName], 
                                             [StudyInstanceUID], [ReceiveDate], [AETitle]) VALUES 
                                             ( '{0}', '{1}', {2}, '{3}', '{4}', '{5}', '{6}', '{7}', '{8}' )";

         seriesInsertCommand.CommandText = FormatSql( seriesInsertCommand.CommandText,
            series.SeriesInstanceUID,
            series.IsModalityNull()? String.Empty: series.Modality,
            series.IsSeriesNumberNull()? -1: series.SeriesNumber,
            series.IsSeriesDateNull()? DateTime.MinValue: series.SeriesDate,
            series.IsSeriesDescriptionNull()? String.Empty: series.SeriesDescription,
            series.IsInstitutionNameNull()? String.Empty: series.InstitutionName,
            series.StudyInstanceUID,
            series.IsReceiveDateNull()? DateTime.MinValue: series.ReceiveDate,
            series.IsAETitleNull()? String.Empty: series.AETitle);
      }

      /// <summary>
      /// Deletes the Studies row with the given StudyInstanceUID.
      /// </summary>
      protected override void InitializeStudiesDeleteCommand(DbCommand studiesCommand, string studyInstanceUID)
      {
         studiesCommand.CommandText = "DELETE FROM Studies ";
         studiesCommand.CommandText += FormatSql(" WHERE StudyInstanceUID='{0}'", studyInstanceUID);
      }

      /// <summary>
      /// Fills the Studies INSERT with nineteen values. Only PatientSize {12} and PatientWeight
      /// {13} are unquoted numbers, and both use -1 when null.
      /// </summary>
      protected override void InitializeStudyInsertCommand(DbCommand studyInsertCommand, DicomInformation.StudiesRow study)
      {
         studyInsertCommand.CommandText = @"INSERT INTO [Studies] ([StudyInstanceUID], [StudyDate], 
                                          [AccessionNumber], [StudyID], [ReferDrFamilyName], [ReferDrGivenName], 
                                          [ReferDrMiddleName], [ReferDrNamePrefix], [ReferDrNameSuffix], 
                                          [StudyDescription], [AdminDiagDesc], [PatientAge], [PatientSize], 
                                          [PatientWeight], [Occupation], [AddPatientHistory], [InterpAuth], 
                                          [PatientID], [AETitle]) VALUES ( '{0}', '{1}', '{2}', '{3}', '{4}', 
                                          '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', {12}, {13}, '{14}',
                                          '{15}', '{16}', '{17}', '{18}' )";

         studyInsertCommand.CommandText = FormatSql( studyInsertCommand.CommandText,
            study.StudyInstanceUID,
            study.IsStudyDateNull()? DateTime.MinValue: study.StudyDate,
            study.IsAccessionNumberNull()? String.Empty: study.AccessionNumber,
            study.IsStudyIDNull()? String.Empty: study.StudyID,
            study.IsReferDrFamilyNameNull()? String.Empty: study.ReferDrFamilyName,
            study.IsReferDrGivenNameNull()? String.Empty: study.ReferDrGivenName,
            study.IsReferDrMiddleNameNull()? String.Empty: study.ReferDrMiddleName,
            study.IsReferDrNamePrefixNull()? String.Empty: study.ReferDrNamePrefix,
            study.IsReferDrNameSuffixNull()? String.Empty: study.ReferDrNameSuffix,
            study.IsStudyDescriptionNull()? String.Empty: study.StudyDescription,
            study.IsAdminDiagDescNull()? String.Empty: study.AdminDiagDesc,
            study.IsPatientAgeNull()? String.Empty: study.PatientAge,
            (study.IsPatientSizeNull()? -1: study.PatientSize).ToString(CultureInfo.InvariantCulture),
            (study.IsPatientWeightNull()? -1: study.PatientWeight).ToString(CultureInfo.InvariantCulture),
            study.IsOccupationNull()? String.Empty: study.Occupation,
            study.IsAddPatientHistoryNull()? String.Empty: study.AddPatientHistory,
            study.IsInterpAuthNull()? String.Empty: study.InterpAuth,
            study.PatientID,
            study.IsAETitleNull()? String.Empty: study.AETitle);
      }

      /// <summary>
      /// Lists every user name with its admin flag. It takes no parameters and has no filter.
      /// </summary>
      protected override void InitializeGetUsersCommand(DbCommand command)
      {

         command.CommandText = "Select UserName, IsAdmin From Users";

      }

      /// <summary>
      /// Builds a lookup that returns the user name only when both the name and the password match
      /// a row exactly. An empty result means there was no match.
      /// </summary>
      protected override void InitializeIsUserValidCommand(DbCommand command, string userName, string password)
      {
         // Both values pass through FormatSql, so quotes in a user name or password are doubled
         // before being placed in the literal.
         command.CommandText = FormatSql("Select UserName FROM Users Where UserName='{0}' AND Password = '{1}'", userName, password);
      }
      
      /// <summary>
      /// Inserts a user and writes the admin flag as the unquoted integer 1 or 0.
      /// </summary>
      protected override void InitializeAddUserCommand(DbCommand command, string userName, string password, bool isAdmin)
      {
         // isAdmin is converted to an int before formatting, so the SQL contains 1 or 0 rather
         // than the words True or False.
         command.CommandText = FormatSql("INSERT INTO [Users] ( [UserName], [Password], [IsAdmin] ) Values ( '{0}', '{1}', {2} )",
            userName, password, (isAdmin ? 1 : 0));
      }
        
      /// <summary>
      /// Reads the IsAdmin value for one user name. An unknown name produces no rows.
      /// </summary>
      protected override void InitializeIsAdminCommand(DbCommand command, string userName)
      {
         command.CommandText = FormatSql("Select IsAdmin From Users WHERE UserName = '{0}'", userName);
      }

      /// <summary>
      /// Removes the Users row whose name matches exactly.
      /// </summary>
      protected override void InitializeRemoveUserCommand(DbCommand command, string userName)
      {
         command.CommandText = FormatSql("DELETE FROM Users WHERE UserName='{0}'", userName);
      }

      /// <summary>
      /// Sets the admin flag to 1 or 0 for the named user. Note that the argument order is flag
      /// first, then name, to match {0} and {1}.
      /// </summary>
      protected override void InitializeSetAdminUserCommand(DbCommand command, string userName, bool isAdmin)
      {
         command.CommandText = FormatSql("UPDATE [Users] SET [IsAdmin]={0} WHERE [UserName]='{1}'", (isAdmin ? 1 : 0), userName);
      }
        
      /// <summary>
      /// Replaces the stored password for the named user. Argument order follows the template: new
      /// password as {0}, user name as {1}.
      /// </summary>
      protected override void InitializeSetUserPasswordCommand(DbCommand command, string userName, string newPassword)
      {
         command.CommandText = FormatSql("UPDATE [Users] SET [Password]='{0}' WHERE [UserName]='{1}'", newPassword, userName);
      }

      /// <summary>
      /// Reads the Data column for one component's configuration row.
      /// </summary>
      protected override void InitializeReadConfigurationCommand(DbCommand readConfigurationCommand, string componentName)
      {
         readConfigurationCommand.CommandText = FormatSql("Select Data From Configuration WHERE Component='{0}'", componentName);
      }

      /// <summary>
      /// Inserts a configuration row holding only the component name. Data is left for
      /// InitializeUpdateConfigurationCommand to fill in afterwards.
      /// </summary>
      protected override void InitializeInsertConfigurationCommand(DbCommand insertConfigurationCommand, string componentName)
      {
         insertConfigurationCommand.CommandText = FormatSql("INSERT INTO Configuration (Component) VALUES('{0}')", componentName);
      }

      /// <summary>
      /// Writes the component's Data text. It only affects an existing row, so the insert command
      /// must have created that row first.
      /// </summary>
      protected override void InitializeUpdateConfigurationCommand(DbCommand updateConfigurationCommand, string componentName, string data)
      {
         updateConfigurationCommand.CommandText = FormatSql("UPDATE Configuration SET Data='{0}' WHERE Component='{1}'", data, componentName);
      }

      /// <summary>
      /// Selects the component name back when its configuration row exists. This is the check that
      /// decides whether an insert is needed before an update.
      /// </summary>
      protected override void InitializeIsComponentConfigurationInsertedCommand(System.Data.Common.DbCommand command, string componentName)
      {
         command.CommandText = FormatSql("Select Component From Configuration WHERE Component='{0}'", componentName);
      }
   }
}
