// Stand-in for the toolkit's medical workstation data-access layer (Leadtools.Medical.Workstation.DataAccessLayer):
// the agent base class whose protected Initialize...Command methods a derived agent (031) fills with its SQL.
// Each public method makes a command through the ADO.NET provider named by the connection string settings,
// lets the derived agent build the SQL, and runs it.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using Leadtools.Dicom.Scu.Common;

namespace Leadtools.Medical.Workstation.DataAccessLayer
{
   public abstract class WorkstationDataAccessAgent
   {
      private readonly ConnectionStringSettings _connection;

      protected WorkstationDataAccessAgent(ConnectionStringSettings connection)
      {
         if (connection == null) throw new ArgumentNullException("connection");
         _connection = connection;
      }

      public DataTable QueryPatients(FindQuery query) { return Fill(c => InitializeQueryPatientsCommand(c, query)); }
      public DataTable QueryStudies(FindQuery query) { return Fill(c => InitializeQueryStudiesCommand(c, query)); }
      public DataTable QuerySeries(FindQuery query) { return Fill(c => InitializeQuerySeriesCommand(c, query)); }
      public DataTable QueryImages(FindQuery query) { return Fill(c => InitializeQueryImagesCommand(c, query)); }

      public void InsertPatient(DicomInformation.PatientsRow row) { Execute(c => InitializePatientInsertCommand(c, row)); }
      public void InsertStudy(DicomInformation.StudiesRow row) { Execute(c => InitializeStudyInsertCommand(c, row)); }
      public void InsertSeries(DicomInformation.SeriesRow row) { Execute(c => InitializeSeriesInsertCommand(c, row)); }
      public void InsertImage(DicomInformation.ImagesRow row) { Execute(c => InitializeImageInsertCommand(c, row)); }

      public void DeletePatient(string patientID) { Execute(c => InitializePatientsDeleteCommand(c, patientID)); }
      public void DeleteStudy(string studyInstanceUID) { Execute(c => InitializeStudiesDeleteCommand(c, studyInstanceUID)); }
      public void DeleteSeries(string seriesInstanceUID) { Execute(c => InitializeSeriesDeleteCommand(c, seriesInstanceUID)); }
      public void DeleteImage(string sopInstanceUID) { Execute(c => InitializeImagesDeleteCommand(c, sopInstanceUID)); }

      public DataTable GetUsers() { return Fill(c => InitializeGetUsersCommand(c)); }
      public bool IsUserValid(string userName, string password) { return Fill(c => InitializeIsUserValidCommand(c, userName, password)).Rows.Count > 0; }
      public void AddUser(string userName, string password, bool isAdmin) { Execute(c => InitializeAddUserCommand(c, userName, password, isAdmin)); }
      public bool IsAdmin(string userName)
      {
         DataTable table = Fill(c => InitializeIsAdminCommand(c, userName));
         return table.Rows.Count > 0 && Convert.ToBoolean(table.Rows[0][0]);
      }
      public void RemoveUser(string userName) { Execute(c => InitializeRemoveUserCommand(c, userName)); }
      public void SetAdmin(string userName, bool isAdmin) { Execute(c => InitializeSetAdminUserCommand(c, userName, isAdmin)); }
      public void SetUserPassword(string userName, string newPassword) { Execute(c => InitializeSetUserPasswordCommand(c, userName, newPassword)); }

      public string ReadConfiguration(string componentName)
      {
         DataTable table = Fill(c => InitializeReadConfigurationCommand(c, componentName));
         return table.Rows.Count > 0 && !table.Rows[0].IsNull(0) ? table.Rows[0][0].ToString() : null;
      }
      public void WriteConfiguration(string componentName, string data)
      {
         if (Fill(c => InitializeIsComponentConfigurationInsertedCommand(c, componentName)).Rows.Count == 0)
            Execute(c => InitializeInsertConfigurationCommand(c, componentName));
         Execute(c => InitializeUpdateConfigurationCommand(c, componentName, data));
      }

      private DbConnection Open(out DbCommand command)
      {
         DbProviderFactory factory = DbProviderFactories.GetFactory(_connection.ProviderName);
         DbConnection connection = factory.CreateConnection();
         connection.ConnectionString = _connection.ConnectionString;
         connection.Open();
         command = connection.CreateCommand();
         return connection;
      }

      private void Execute(Action<DbCommand> initialize)
      {
         DbCommand command;
         using (DbConnection connection = Open(out command))
         using (command)
         {
            initialize(command);
            command.ExecuteNonQuery();
         }
      }

      private DataTable Fill(Action<DbCommand> initialize)
      {
         DbCommand command;
         using (DbConnection connection = Open(out command))
         using (command)
         {
            initialize(command);
            DataTable table = new DataTable();
            using (DbDataReader reader = command.ExecuteReader())
               table.Load(reader);
            return table;
         }
      }

      protected abstract void InitializeImageInsertCommand(DbCommand imageInsertCommand, DicomInformation.ImagesRow image);
      protected abstract void InitializeImagesDeleteCommand(DbCommand imagesCommand, string sopInstanceUID);
      protected abstract void InitializePatientInsertCommand(DbCommand patientInsertCommand, DicomInformation.PatientsRow patient);
      protected abstract void InitializePatientsDeleteCommand(DbCommand patientsCommand, string patientID);
      protected abstract void InitializeQueryImagesCommand(DbCommand queryCommand, FindQuery query);
      protected abstract void InitializeQueryPatientsCommand(DbCommand queryCommand, FindQuery query);
      protected abstract void InitializeQuerySeriesCommand(DbCommand queryCommand, FindQuery query);
      protected abstract void InitializeQueryStudiesCommand(DbCommand queryCommand, FindQuery query);
      protected abstract void InitializeSeriesDeleteCommand(DbCommand seriesCommand, string seriesInstanceUID);
      protected abstract void InitializeSeriesInsertCommand(DbCommand seriesInsertCommand, DicomInformation.SeriesRow series);
      protected abstract void InitializeStudiesDeleteCommand(DbCommand studiesCommand, string studyInstanceUID);
      protected abstract void InitializeStudyInsertCommand(DbCommand studyInsertCommand, DicomInformation.StudiesRow study);
      protected abstract void InitializeGetUsersCommand(DbCommand command);
      protected abstract void InitializeIsUserValidCommand(DbCommand command, string userName, string password);
      protected abstract void InitializeAddUserCommand(DbCommand command, string userName, string password, bool isAdmin);
      protected abstract void InitializeIsAdminCommand(DbCommand command, string userName);
      protected abstract void InitializeRemoveUserCommand(DbCommand command, string userName);
      protected abstract void InitializeSetAdminUserCommand(DbCommand command, string userName, bool isAdmin);
      protected abstract void InitializeSetUserPasswordCommand(DbCommand command, string userName, string newPassword);
      protected abstract void InitializeReadConfigurationCommand(DbCommand readConfigurationCommand, string componentName);
      protected abstract void InitializeInsertConfigurationCommand(DbCommand insertConfigurationCommand, string componentName);
      protected abstract void InitializeUpdateConfigurationCommand(DbCommand updateConfigurationCommand, string componentName, string data);
      protected abstract void InitializeIsComponentConfigurationInsertedCommand(DbCommand command, string componentName);
   }
}
