// Stand-in for the toolkit's DICOM query-by-example holder (Leadtools.Dicom.Scu.Common.FindQuery): the keys 031 reads.
namespace Leadtools.Dicom.Scu.Common
{
   public class FindQuery
   {
      public string PatientId { get; set; }
      public string StudyInstanceUID { get; set; }
      public string SeriesInstanceUID { get; set; }
      public string SOPInstanceUID { get; set; }
      public int? SeriesNumber { get; set; }
   }
}
