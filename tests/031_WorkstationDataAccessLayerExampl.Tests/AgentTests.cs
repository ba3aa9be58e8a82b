// 031: the Access agent builds each command's SQL from a query. The stand-in agent base runs it through the ADO.NET
// provider named in the connection settings; Mono's SQLite provider takes the place of Access (Jet/ACE) here.
using System;
using System.Configuration;
using System.Data.Common;
using System.Globalization;
using System.IO;
using Leadtools.Dicom.Scu.Common;
using Leadtools.Medical.Workstation.DataAccessLayer;
using Workstation.DataAccessLayer.Example;
using Xunit;

/// <summary>
/// Runs MsAccessDataAccessAgent against a fresh SQLite file in each test, opened through the
/// provider factory named in the connection settings.
/// </summary>
public class AgentTests
{
   /// <summary>
   /// Creates the four tables the agent reads and writes in a new file at the given path, and
   /// returns the settings the agent is built from. The columns carry no types, which SQLite
   /// accepts; their names are the ones the tests insert and query. DbProviderFactories.GetFactory
   /// throws if no provider is registered under that invariant name.
   /// </summary>
   static ConnectionStringSettings CreateDatabase(string file)
   {
      var settings = new ConnectionStringSettings("ws", "Data Source=" + file, "Mono.Data.Sqlite");
      DbProviderFactory factory = DbProviderFactories.GetFactory(settings.ProviderName);
      using (DbConnection c = factory.CreateConnection())
      {
         c.ConnectionString = settings.ConnectionString;
         c.Open();
         foreach (string sql in new[] {
            "CREATE TABLE Patients (PatientID, FamilyName, GivenName, MiddleName, NamePrefix, NameSuffix, BirthDate, Sex, EthnicGroup, Comments, AETitle)",
            "CREATE TABLE Studies (StudyInstanceUID, StudyDate, AccessionNumber, StudyID, ReferDrFamilyName, ReferDrGivenName, ReferDrMiddleName, ReferDrNamePrefix, ReferDrNameSuffix, StudyDescription, AdminDiagDesc, PatientAge, PatientSize, PatientWeight, Occupation, AddPatientHistory, InterpAuth, PatientID, AETitle)",
            "CREATE TABLE Series (SeriesInstanceUID, Modality, SeriesNumber, SeriesDate, SeriesDescription, InstitutionName, StudyInstanceUID, ReceiveDate, AETitle)",
            "CREATE TABLE Images (SOPInstanceUID, ImageNumber, ReferencedFile, TransferSyntax, SOPClassUID, StationName, SeriesInstanceUID, ReceiveDate, AETitle, ThumbFile)" })
         {
            DbCommand cmd = c.CreateCommand();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
         }
      }
      return settings;
   }

   [Fact]
   public void StoredImageIsFoundByPatientQuery()
   {
      // A GUID in the file name gives each test its own database, and finally deletes it.
      string file = Path.Combine(Path.GetTempPath(), "ws031_" + Guid.NewGuid().ToString("N") + ".db");
      var settings = CreateDatabase(file);
      try
      {
         var agent = new MsAccessDataAccessAgent(settings);
         var ds = new DicomInformation();
         // Rows go in parent first: patient, study, series, image. Each child carries its parent's
         // ID, so the image can be found by patient and study ID.
         var patient = ds.Patients.NewRow();
         // The apostrophe checks that a quote inside a value comes back unchanged after passing
         // through the SQL the agent builds.
         patient.PatientID = "P1"; patient.FamilyName = "O'Brien";
         agent.InsertPatient(patient);
         var study = ds.Studies.NewRow();
         study.StudyInstanceUID = "1.2.3"; study.PatientID = "P1"; study.StudyDate = new DateTime(2020, 5, 1);
         agent.InsertStudy(study);
         var series = ds.Series.NewRow();
         series.SeriesInstanceUID = "1.2.3.4"; series.StudyInstanceUID = "1.2.3"; series.SeriesNumber = 7;
         agent.InsertSeries(series);
         var image = ds.Images.NewRow();
         image.SOPInstanceUID = "1.2.3.4.5"; image.SeriesInstanceUID = "1.2.3.4"; image.ImageNumber = 1;
         agent.InsertImage(image);

         var images = agent.QueryImages(new FindQuery { PatientId = "P1", StudyInstanceUID = "1.2.3" });
         Assert.Equal(1, images.Rows.Count);
         Assert.Equal("1.2.3.4.5", images.Rows[0]["SOPInstanceUID"]);
         // Only series number 7 was stored, so a query for 8 must return no rows.
         Assert.Equal(0, agent.QuerySeries(new FindQuery { SeriesNumber = 8 }).Rows.Count);
         Assert.Equal("O'Brien", agent.QueryPatients(new FindQuery { PatientId = "P1" }).Rows[0]["FamilyName"]);
      }
      finally { File.Delete(file); }
   }

   /// <summary>MSAccessDataAccessAgent.cs:311: a fractional size or weight went into the SQL with the culture's decimal comma.</summary>
   [Fact]
   public void StudyWithFractionalSizeAndWeightIsStoredUnderADecimalCommaCulture()
   {
      string file = Path.Combine(Path.GetTempPath(), "ws031_" + Guid.NewGuid().ToString("N") + ".db");
      var settings = CreateDatabase(file);
      // The current culture is saved and restored in finally, so the switch to de-DE does not
      // carry over to later tests on this thread.
      CultureInfo culture = CultureInfo.CurrentCulture;
      try
      {
         // de-DE writes 1.75 as "1,75"; the values are read back with the invariant culture, so
         // the assertions pass only if the stored numbers are exactly 1.75 and 72.5.
         CultureInfo.CurrentCulture = new CultureInfo("de-DE");
         var agent = new MsAccessDataAccessAgent(settings);
         var ds = new DicomInformation();
         var patient = ds.Patients.NewRow();
         patient.PatientID = "P1";
         agent.InsertPatient(patient);
         var study = ds.Studies.NewRow();
         study.StudyInstanceUID = "1.2.3"; study.PatientID = "P1"; study.PatientSize = 1.75; study.PatientWeight = 72.5;
         agent.InsertStudy(study);

         var studies = agent.QueryStudies(new FindQuery { PatientId = "P1" });
         Assert.Equal(1.75, Convert.ToDouble(studies.Rows[0]["PatientSize"], CultureInfo.InvariantCulture));
         Assert.Equal(72.5, Convert.ToDouble(studies.Rows[0]["PatientWeight"], CultureInfo.InvariantCulture));
      }
      finally { CultureInfo.CurrentCulture = culture; File.Delete(file); }
   }
}
