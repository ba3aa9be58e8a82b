// Stand-in for the toolkit's workstation typed DataSet (Leadtools.Medical.Workstation.DataAccessLayer.DicomInformation):
// the tables Patients, Studies, Series and Images with the typed rows and Is...Null() tests that 031 reads.
// Each table's columns are the public properties of its row class.
using System;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Leadtools.Medical.Workstation.DataAccessLayer
{
   public class DicomInformation : DataSet
   {
      public DicomInformation()
      {
         Tables.Add(new RowTable<PatientsRow>("Patients", b => new PatientsRow(b)));
         Tables.Add(new RowTable<StudiesRow>("Studies", b => new StudiesRow(b)));
         Tables.Add(new RowTable<SeriesRow>("Series", b => new SeriesRow(b)));
         Tables.Add(new RowTable<ImagesRow>("Images", b => new ImagesRow(b)));
      }

      public RowTable<PatientsRow> Patients { get { return (RowTable<PatientsRow>)Tables["Patients"]; } }
      public RowTable<StudiesRow> Studies { get { return (RowTable<StudiesRow>)Tables["Studies"]; } }
      public RowTable<SeriesRow> Series { get { return (RowTable<SeriesRow>)Tables["Series"]; } }
      public RowTable<ImagesRow> Images { get { return (RowTable<ImagesRow>)Tables["Images"]; } }

      public class RowTable<TRow> : DataTable where TRow : DataRow
      {
         private readonly Func<DataRowBuilder, TRow> _create;

         public RowTable(string name, Func<DataRowBuilder, TRow> create) : base(name)
         {
            _create = create;
            foreach (PropertyInfo p in typeof(TRow).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
               Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
         }

         public new TRow NewRow() { return (TRow)base.NewRow(); }
         protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return _create(builder); }
         protected override Type GetRowType() { return typeof(TRow); }
      }

      public abstract class TypedRow : DataRow
      {
         protected TypedRow(DataRowBuilder builder) : base(builder) { }
         /// <summary>
         /// When the column holds DBNull, this cast throws InvalidCastException. A Visual Studio
         /// generated typed DataSet instead wraps that error in StrongTypingException for columns
         /// that allow nulls, so callers should test Is...Null() first.
         /// </summary>
         protected T Get<T>([CallerMemberName] string column = null) { return (T)this[column]; }
         protected void Set(object value, [CallerMemberName] string column = null) { this[column] = value ?? (object)DBNull.Value; }
      }

      public class PatientsRow : TypedRow
      {
         internal PatientsRow(DataRowBuilder builder) : base(builder) { }
         public string PatientID { get { return Get<string>(); } set { Set(value); } }
         public string FamilyName { get { return Get<string>(); } set { Set(value); } }
         public string GivenName { get { return Get<string>(); } set { Set(value); } }
         public string MiddleName { get { return Get<string>(); } set { Set(value); } }
         public string NamePrefix { get { return Get<string>(); } set { Set(value); } }
         public string NameSuffix { get { return Get<string>(); } set { Set(value); } }
         public DateTime BirthDate { get { return Get<DateTime>(); } set { Set(value); } }
         public string Sex { get { return Get<string>(); } set { Set(value); } }
         public string EthnicGroup { get { return Get<string>(); } set { Set(value); } }
         public string Comments { get { return Get<string>(); } set { Set(value); } }
         public string AETitle { get { return Get<string>(); } set { Set(value); } }
         public bool IsFamilyNameNull() { return IsNull("FamilyName"); }
         public bool IsGivenNameNull() { return IsNull("GivenName"); }
         public bool IsMiddleNameNull() { return IsNull("MiddleName"); }
         public bool IsNamePrefixNull() { return IsNull("NamePrefix"); }
         public bool IsNameSuffixNull() { return IsNull("NameSuffix"); }
         public bool IsBirthDateNull() { return IsNull("BirthDate"); }
         public bool IsSexNull() { return IsNull("Sex"); }
         public bool IsEthnicGroupNull() { return IsNull("EthnicGroup"); }
         public bool IsCommentsNull() { return IsNull("Comments"); }
         public bool IsAETitleNull() { return IsNull("AETitle"); }
      }

      public class StudiesRow : TypedRow
      {
         internal StudiesRow(DataRowBuilder builder) : base(builder) { }
         public string StudyInstanceUID { get { return Get<string>(); } set { Set(value); } }
         public DateTime StudyDate { get { return Get<DateTime>(); } set { Set(value); } }
         public string AccessionNumber { get { return Get<string>(); } set { Set(value); } }
         public string StudyID { get { return Get<string>(); } set { Set(value); } }
         public string ReferDrFamilyName { get { return Get<string>(); } set { Set(value); } }
         public string ReferDrGivenName { get { return Get<string>(); } set { Set(value); } }
         public string ReferDrMiddleName { get { return Get<string>(); } set { Set(value); } }
         public string ReferDrNamePrefix { get { return Get<string>(); } set { Set(value); } }
         public string ReferDrNameSuffix { get { return Get<string>(); } set { Set(value); } }
         public string StudyDescription { get { return Get<string>(); } set { Set(value); } }
         public string AdminDiagDesc { get { return Get<string>(); } set { Set(value); } }
         public string PatientAge { get { return Get<string>(); } set { Set(value); } }
         public double PatientSize { get { return Get<double>(); } set { Set(value); } }
         public double PatientWeight { get { return Get<double>(); } set { Set(value); } }
         public string Occupation { get { return Get<string>(); } set { Set(value); } }
         public string AddPatientHistory { get { return Get<string>(); } set { Set(value); } }
         public string InterpAuth { get { return Get<string>(); } set { Set(value); } }
         public string PatientID { get { return Get<string>(); } set { Set(value); } }
         public string AETitle { get { return Get<string>(); } set { Set(value); } }
         public bool IsStudyDateNull() { return IsNull("StudyDate"); }
         public bool IsAccessionNumberNull() { return IsNull("AccessionNumber"); }
         public bool IsStudyIDNull() { return IsNull("StudyID"); }
         public bool IsReferDrFamilyNameNull() { return IsNull("ReferDrFamilyName"); }
         public bool IsReferDrGivenNameNull() { return IsNull("ReferDrGivenName"); }
         public bool IsReferDrMiddleNameNull() { return IsNull("ReferDrMiddleName"); }
         public bool IsReferDrNamePrefixNull() { return IsNull("ReferDrNamePrefix"); }
         public bool IsReferDrNameSuffixNull() { return IsNull("ReferDrNameSuffix"); }
         public bool IsStudyDescriptionNull() { return IsNull("StudyDescription"); }
         public bool IsAdminDiagDescNull() { return IsNull("AdminDiagDesc"); }
         public bool IsPatientAgeNull() { return IsNull("PatientAge"); }
         public bool IsPatientSizeNull() { return IsNull("PatientSize"); }
         public bool IsPatientWeightNull() { return IsNull("PatientWeight"); }
         public bool IsOccupationNull() { return IsNull("Occupation"); }
         public bool IsAddPatientHistoryNull() { return IsNull("AddPatientHistory"); }
         public bool IsInterpAuthNull() { return IsNull("InterpAuth"); }
         public bool IsAETitleNull() { return IsNull("AETitle"); }
      }

      public class SeriesRow : TypedRow
      {
         internal SeriesRow(DataRowBuilder builder) : base(builder) { }
         public string SeriesInstanceUID { get { return Get<string>(); } set { Set(value); } }
         public string Modality { get { return Get<string>(); } set { Set(value); } }
         public int SeriesNumber { get { return Get<int>(); } set { Set(value); } }
         public DateTime SeriesDate { get { return Get<DateTime>(); } set { Set(value); } }
         public string SeriesDescription { get { return Get<string>(); } set { Set(value); } }
         public string InstitutionName { get { return Get<string>(); } set { Set(value); } }
         public string StudyInstanceUID { get { return Get<string>(); } set { Set(value); } }
         public DateTime ReceiveDate { get { return Get<DateTime>(); } set { Set(value); } }
         public string AETitle { get { return Get<string>(); } set { Set(value); } }
         public bool IsModalityNull() { return IsNull("Modality"); }
         public bool IsSeriesNumberNull() { return IsNull("SeriesNumber"); }
         public bool IsSeriesDateNull() { return IsNull("SeriesDate"); }
         public bool IsSeriesDescriptionNull() { return IsNull("SeriesDescription"); }
         public bool IsInstitutionNameNull() { return IsNull("InstitutionName"); }
         public bool IsReceiveDateNull() { return IsNull("ReceiveDate"); }
         public bool IsAETitleNull() { return IsNull("AETitle"); }
      }

      public class ImagesRow : TypedRow
      {
         internal ImagesRow(DataRowBuilder builder) : base(builder) { }
         public string SOPInstanceUID { get { return Get<string>(); } set { Set(value); } }
         public int ImageNumber { get { return Get<int>(); } set { Set(value); } }
         public string ReferencedFile { get { return Get<string>(); } set { Set(value); } }
         public string TransferSyntax { get { return Get<string>(); } set { Set(value); } }
         public string SOPClassUID { get { return Get<string>(); } set { Set(value); } }
         public string StationName { get { return Get<string>(); } set { Set(value); } }
         public string SeriesInstanceUID { get { return Get<string>(); } set { Set(value); } }
         public DateTime ReceiveDate { get { return Get<DateTime>(); } set { Set(value); } }
         public string AETitle { get { return Get<string>(); } set { Set(value); } }
         public string ThumbFile { get { return Get<string>(); } set { Set(value); } }
         public bool IsImageNumberNull() { return IsNull("ImageNumber"); }
         public bool IsReferencedFileNull() { return IsNull("ReferencedFile"); }
         public bool IsTransferSyntaxNull() { return IsNull("TransferSyntax"); }
         public bool IsSOPClassUIDNull() { return IsNull("SOPClassUID"); }
         public bool IsStationNameNull() { return IsNull("StationName"); }
         public bool IsReceiveDateNull() { return IsNull("ReceiveDate"); }
         public bool IsAETitleNull() { return IsNull("AETitle"); }
         public bool IsThumbFileNull() { return IsNull("ThumbFile"); }
      }
   }
}
