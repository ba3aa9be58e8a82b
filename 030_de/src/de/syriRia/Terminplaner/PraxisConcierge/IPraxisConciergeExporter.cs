/*
 * Export contract that takes an SQL Server connection, the export settings and a database object.
 */
using System.Data.SqlClient;
using de.syriRia.Settings;

namespace de.syriRia.Terminplaner.PraxisConcierge
{
  public interface IPraxisConciergeExporter
  {
    void Export(SqlConnection conn, PraxisConciergeSettings settings, dalvoTo.claaTerminvergabe myMasterdatabase);
  }
}
