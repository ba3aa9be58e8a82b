/*
 * Contract for loading one patient wrapper by its integer id.
 */
namespace de.syriRia.Terminplaner
{
  public interface IPatientLoader
  {
    clPatientWrapper LoadPatient(int patID);
  }
}
