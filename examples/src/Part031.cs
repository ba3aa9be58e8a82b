// Example for 031_WorkstationDataAccessLayerExampl (Access data-access agent of the medical workstation): plays the
// workstation host. It creates the agent from connection-string settings, stores a patient, study, series and image and
// queries them back. Access itself needs the Jet/ACE OLE DB driver, which Mono lacks, so the settings name Mono's SQLite
// provider and a database file in the temp folder; the agent's SQL is the same.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using Leadtools.Dicom.Scu.Common;
using Leadtools.Medical.Workstation.DataAccessLayer;
using Workstation.DataAccessLayer.Example;

namespace Examples
{
	public static class Part031
	{
		public static int Run(string[] args)
		{
			string file = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "part031.db");
			File.Delete(file);
			var settings = new ConnectionStringSettings("Workstation", "Data Source=" + file, "Mono.Data.Sqlite");
			using (DbConnection c = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection())
			{
				c.ConnectionString = settings.ConnectionString;
				c.Open();
				foreach (string sql in new[] {
					"CREATE TABLE Patients (PatientID, FamilyName, GivenName, MiddleName, NamePrefix, NameSuffix, BirthDate, Sex, EthnicGroup, Comments, AETitle)",
					"CREATE TABLE Studies (StudyInstanceUID, StudyDate, AccessionNumber, StudyID, ReferDrFamilyName, ReferDrGivenName, ReferDrMiddleName, ReferDrNamePrefix, ReferDrNameSuffix, StudyDescription, AdminDiagDesc, PatientAge, PatientSize, PatientWeight, Occupation, AddPatientHistory, InterpAuth, PatientID, AETitle)",
					"CREATE TABLE Series (SeriesInstanceUID, Modality, SeriesNumber, SeriesDate, SeriesDescription, InstitutionName, StudyInstanceUID, ReceiveDate, AETitle)",
					"CREATE TABLE Images (SOPInstanceUID, ImageNumber, ReferencedFile, TransferSyntax, SOPClassUID, StationName, SeriesInstanceUID, ReceiveDate, AETitle, ThumbFile)",
					"CREATE TABLE Users (UserName, Password, IsAdmin)" })
				{
					DbCommand cmd = c.CreateCommand();
					cmd.CommandText = sql;
					cmd.ExecuteNonQuery();
				}
			}

			var agent = new MsAccessDataAccessAgent(settings);
			var ds = new DicomInformation();
			var patient = ds.Patients.NewRow(); patient.PatientID = "P1"; patient.FamilyName = "Muster"; patient.GivenName = "Erika";
			agent.InsertPatient(patient);
			var study = ds.Studies.NewRow(); study.StudyInstanceUID = "1.2.3"; study.PatientID = "P1"; study.StudyDescription = "Thorax";
			agent.InsertStudy(study);
			var series = ds.Series.NewRow(); series.SeriesInstanceUID = "1.2.3.1"; series.StudyInstanceUID = "1.2.3"; series.SeriesNumber = 1; series.Modality = "CR";
			agent.InsertSeries(series);
			var image = ds.Images.NewRow(); image.SOPInstanceUID = "1.2.3.1.1"; image.SeriesInstanceUID = "1.2.3.1"; image.ImageNumber = 1; image.ReferencedFile = "img1.dcm";
			agent.InsertImage(image);
			agent.AddUser("admin", "geheim", true);

			foreach (DataRow row in agent.QueryImages(new FindQuery { PatientId = "P1" }).Rows)
				Console.WriteLine("image {0} file {1}", row["SOPInstanceUID"], row["ReferencedFile"]);
			foreach (DataRow row in agent.QuerySeries(new FindQuery { StudyInstanceUID = "1.2.3", SeriesNumber = 1 }).Rows)
				Console.WriteLine("series {0} modality {1}", row["SeriesInstanceUID"], row["Modality"]);
			Console.WriteLine("user admin valid: {0}, admin: {1}", agent.IsUserValid("admin", "geheim"), agent.IsAdmin("admin"));
			return 0;
		}
	}
}
